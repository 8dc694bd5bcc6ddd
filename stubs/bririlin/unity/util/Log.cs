// Stand-in for the framework's log: writes to stderr only when the environment variable
// PROGRAM_LOG is "1", otherwise nothing.
using System;

namespace bririlin.unity.util
{
    public static class Log
    {
        private static readonly bool enabled = Environment.GetEnvironmentVariable("PROGRAM_LOG") == "1";

        public static void Info(string message)
        {
            if (enabled)
            {
                Console.Error.WriteLine(message);
            }
        }

        public static void Info(string message, Exception e)
        {
            if (enabled)
            {
                Console.Error.WriteLine(e == null ? message : message + " " + e);
            }
        }

        public static void Info(Exception e)
        {
            if (enabled)
            {
                Console.Error.WriteLine(e);
            }
        }
    }
}
