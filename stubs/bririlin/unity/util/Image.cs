// Stand-in for the framework's Image: a blank image of a given size (no pixels, no decoder).
namespace bririlin.unity.util
{
    public class Image
    {
        public enum Format
        {
            Default
        }

        public enum Filter
        {
            Default
        }

        // Size of an image made from encoded bytes, which are not decoded.
        private const int PLACEHOLDER_SIZE = 16;

        private readonly int width_;
        private readonly int height_;
        private bool disposed_;

        public Image(int width, int height)
        {
            width_ = width;
            height_ = height;
        }

        public static Image Load(byte[] data, Format format, Filter filter)
        {
            return new Image(PLACEHOLDER_SIZE, PLACEHOLDER_SIZE);
        }

        public int GetWidth()
        {
            return width_;
        }

        public int GetHeight()
        {
            return height_;
        }

        public void Dispose()
        {
            disposed_ = true;
        }
    }
}
