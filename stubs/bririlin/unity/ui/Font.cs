// Stand-in for the framework's Font: one face, a size in pixels, and real width arithmetic
// (a full-width character is as wide as the size, any other character half as wide).
namespace bririlin.unity.ui
{
    public class Font
    {
        // The game's text is laid out for 12-pixel characters (e.g. GameForm_Talk.cs wraps at
        // columns of 12 pixels).
        private const int DEFAULT_SIZE = 12;

        internal int Size = DEFAULT_SIZE;

        internal Font()
        {
        }

        public Font(Font font)
        {
            Size = font.Size;
        }

        // The second argument (a device scaling flag) does not change the stand-in's widths.
        public void SetSize(int size, bool scaled)
        {
            Size = size;
        }

        public int StringWidth(string s)
        {
            return (int)StringWidthF(s);
        }

        public float StringWidthF(string s)
        {
            float w = 0;
            foreach (char c in s)
            {
                w += IsFullWidth(c) ? Size : Size / 2f;
            }
            return w;
        }

        // CJK, kana, Hangul, CJK symbols and full-width forms; arrows, shapes and circled digits,
        // which Japanese fonts draw full-width too. Half-width katakana (U+FF61-FFDC) are narrow.
        private static bool IsFullWidth(char c)
        {
            return (c >= 0x2190 && c <= 0x21FF) || (c >= 0x2460 && c <= 0x27BF)
                || (c >= 0x2E80 && c <= 0xD7A3) || (c >= 0xF900 && c <= 0xFAFF)
                || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60)
                || (c >= 0xFFE0 && c <= 0xFFE6);
        }
    }
}
