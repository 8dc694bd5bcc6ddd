// Replacement for java.util.Calendar: the fields of a time in the local time zone
// (MONTH counts from 0, as in Java).
using System;

namespace java.util
{
    public class JCalendar
    {
        public const int YEAR = 1;
        public const int MONTH = 2;
        public const int DATE = 5;
        public const int HOUR_OF_DAY = 11;
        public const int MINUTE = 12;
        public const int SECOND = 13;

        private DateTime time = DateTime.Now;

        public static JCalendar GetInstance()
        {
            return new JCalendar();
        }

        public void SetTime(JDate date)
        {
            time = DateTimeOffset.FromUnixTimeMilliseconds(date.millis).LocalDateTime;
        }

        public int Get(int field)
        {
            switch (field)
            {
                case YEAR: return time.Year;
                case MONTH: return time.Month - 1;
                case DATE: return time.Day;
                case HOUR_OF_DAY: return time.Hour;
                case MINUTE: return time.Minute;
                case SECOND: return time.Second;
                default: throw new ArgumentOutOfRangeException(nameof(field));
            }
        }
    }
}
