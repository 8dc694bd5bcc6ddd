// Stand-in for the framework's PTWPlugin (the host app's native side): closing the app is
// only reported.
using System;

namespace bririlin.unity.io
{
    public static class PTWPlugin
    {
        public static void finishApp()
        {
            Console.WriteLine("PTWPlugin: finish app");
        }
    }
}
