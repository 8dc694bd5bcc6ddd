// Stand-in for the framework's Seb (a sprite set: frames of sprites cut from the manager's
// images). With no art every frame is one blank 16x16 sprite of image 0; drawing draws nothing.
using bririlin.unity.ui;
using bririlin.unity.util;

namespace bririlin.unity.io
{
    public class Seb
    {
        // Sprite entries as the game reads them: [1] image index, [2],[3] source x, y,
        // [4],[5] width, height, [6],[7] offset x, y.
        private readonly int[][] blank_ = new int[][] { new int[] { 0, 0, 0, 0, ResourceManager.BLANK_SIZE, ResourceManager.BLANK_SIZE, 0, 0 } };
        private readonly ResourceManager manager_;
        private int frame_;

        internal Seb(ResourceManager manager)
        {
            manager_ = manager;
        }

        public ResourceManager GetManager()
        {
            return manager_;
        }

        public int GetMaxFrame()
        {
            return blank_.Length;
        }

        public int[][] GetSprites(int frame)
        {
            return blank_;
        }

        public int[] GetSprite(int frame, int line)
        {
            return blank_[0];
        }

        // Steps the animation on to its next frame.
        public void Frame()
        {
            frame_ = (frame_ + 1) % GetMaxFrame();
        }

        public void Draw(Graphics g, float x, float y, Image[] img, int option)
        {
        }

        public void DrawFrame(Graphics g, float x, float y, Image[] img, int frame, int option)
        {
        }
    }
}
