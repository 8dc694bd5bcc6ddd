// Replacement for the framework's StringUtil string helpers.
namespace java.lang
{
    public static class StringUtil
    {
        // Every piece between separators, empty pieces included ("a\t\tb" gives "a", "", "b").
        public static string[] Split(string s, string separator)
        {
            return s.Split(separator);
        }

        // Pads s with pad to width characters: on the left (right-aligned) by default, on the
        // right when alignRight is false. A longer s is returned as it is.
        public static string FormatString(string s, int width, char pad, bool alignRight = true)
        {
            return alignRight ? s.PadLeft(width, pad) : s.PadRight(width, pad);
        }
    }
}
