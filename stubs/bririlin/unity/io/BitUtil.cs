// Stand-in for the framework's BitUtil: bit flag helpers.
namespace bririlin.unity.io
{
    public static class BitUtil
    {
        // The value with the given bits cleared.
        public static int Off(int value, int bits)
        {
            return value & ~bits;
        }
    }
}
