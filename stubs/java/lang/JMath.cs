// Replacement for java.lang.Math.abs (Java's: the minimum value stays negative, no overflow error).
namespace java.lang
{
    public static class JMath
    {
        public static int Abs(int a)
        {
            return a < 0 ? unchecked(-a) : a;
        }

        public static long Abs(long a)
        {
            return a < 0 ? unchecked(-a) : a;
        }

        public static float Abs(float a)
        {
            return a < 0 ? -a : a;
        }
    }
}
