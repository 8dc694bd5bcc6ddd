// Replacement for java.lang.Thread with Java's behaviour on a real .NET thread.
using System;
using System.Threading;

namespace java.lang
{
    public class JThread
    {
        private readonly Thread thread;

        public JThread(JRunnable target)
        {
            thread = new Thread(() =>
            {
                // As in Java, an uncaught exception ends only this thread and is printed.
                try
                {
                    target.Run();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Exception in thread: " + e);
                }
            });
        }

        public void Start()
        {
            thread.Start();
        }

        public static void Sleep(int millis)
        {
            Thread.Sleep(millis);
        }

        public static void Yield()
        {
            Thread.Yield();
        }
    }
}
