// Stand-in for the framework's ResourceManager (images, sprite sets and sounds of one resource
// file). No art ships and no resource format is decoded: every manager holds blank placeholders.
using bririlin.unity.ui;
using bririlin.unity.util;

namespace bririlin.unity.io
{
    public class ResourceManager
    {
        internal const int BLANK_SIZE = 16;
        // Enough entries for the indexes the game uses: images up to 18 plus table-driven ones,
        // sprite sets up to 5, sounds up to 26 (AppData.RESSOUND_SND_SE15).
        private const int IMAGES = 32;
        private const int SEBS = 6;
        private const int SOUNDS = 27;

        public Image[] img = new Image[IMAGES];
        public Seb[] seb = new Seb[SEBS];
        public SoundClip[] sound = new SoundClip[SOUNDS];

        // The game passes null for every argument.
        public ResourceManager(object a, object b, object c, object d, object e, object f, object g)
        {
            for (int i = 0; i < img.Length; i++)
            {
                img[i] = new Image(BLANK_SIZE, BLANK_SIZE);
            }
            for (int i = 0; i < seb.Length; i++)
            {
                seb[i] = new Seb(this);
            }
            for (int i = 0; i < sound.Length; i++)
            {
                sound[i] = new SoundClip();
            }
        }

        // The data (null when the file is absent) is not decoded: the placeholders stay.
        public void Load(byte[] data, int kind)
        {
        }

        public void DrawSeb(Graphics g, float x, float y, int index, int frame)
        {
            seb[index].DrawFrame(g, x, y, img, frame, -1);
        }

        public void Dispose()
        {
            foreach (Image image in img)
            {
                image.Dispose();
            }
            foreach (SoundClip s in sound)
            {
                s.Stop();
            }
        }
    }
}
