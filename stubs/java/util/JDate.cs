// Replacement for java.util.Date: a point in time in milliseconds since 1970-01-01 UTC.
namespace java.util
{
    public class JDate
    {
        internal readonly long millis;

        public JDate(long millis)
        {
            this.millis = millis;
        }
    }
}
