// Replacement for the framework's StringEx: Java String methods on .NET strings
// (length(), substring(begin, end), getBytes(), and charAt as an extension).
using System.Text;

namespace java.lang
{
    public static class StringEx
    {
        public static int Length(string s)
        {
            return s.Length;
        }

        // Java's substring(begin, end): end is exclusive.
        public static string SubstringJ(string s, int begin, int end)
        {
            return s.Substring(begin, end - begin);
        }

        // getBytes() with UTF-8 as the charset.
        public static byte[] GetBytes(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        public static char CharAt(this string s, int index)
        {
            return s[index];
        }
    }
}
