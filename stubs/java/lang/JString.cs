// Replacement for java.lang.String's constructor from bytes and String.valueOf.
using System.Globalization;
using System.Text;

namespace java.lang
{
    public static class JString
    {
        // new String(bytes): the bytes are UTF-8.
        public static string New(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }

        // String.valueOf for int and long values (both print the same decimal text).
        public static string ValueOf(long v)
        {
            return v.ToString(CultureInfo.InvariantCulture);
        }
    }
}
