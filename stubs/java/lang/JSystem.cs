// Replacement for java.lang.System's static helpers.
using System;

namespace java.lang
{
    public static class JSystem
    {
        public static void Gc()
        {
            GC.Collect();
        }

        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        // Like System.arraycopy; overlapping ranges of one array copy as if through a temporary.
        public static void Arraycopy(Array src, int srcPos, Array dest, int destPos, int length)
        {
            Array.Copy(src, srcPos, dest, destPos, length);
        }
    }
}
