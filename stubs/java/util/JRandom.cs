// Replacement for java.util.Random: Java's 48-bit linear congruential generator.
using System;
using System.Threading;

namespace java.util
{
    public class JRandom
    {
        private const long Multiplier = 0x5DEECE66DL;
        private const long Mask = (1L << 48) - 1;
        private static long uniquifier = 8682522807148012L;

        private long seed;

        // As in Java, each new generator gets a different seed from a counter and the clock.
        public JRandom()
        {
            long unique = Interlocked.Add(ref uniquifier, 1181783497276652981L);
            seed = (unique ^ DateTime.UtcNow.Ticks ^ Multiplier) & Mask;
        }

        public int NextInt()
        {
            seed = unchecked(seed * Multiplier + 0xBL) & Mask;
            return unchecked((int)(seed >> 16));
        }
    }
}
