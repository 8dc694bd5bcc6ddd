// Replacement for java.lang.Integer's static helpers.
using System.Globalization;

namespace java.lang
{
    public static class JInteger
    {
        // Like Integer.parseInt: an optional sign and decimal digits, nothing else; anything
        // else throws (FormatException / OverflowException / ArgumentNullException).
        public static int ParseInt(string s)
        {
            return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        public static string ToString(int i)
        {
            return i.ToString(CultureInfo.InvariantCulture);
        }
    }
}
