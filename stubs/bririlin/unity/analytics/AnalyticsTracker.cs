// Stand-in for the framework's analytics tracker: sends nothing; keeps the last tracked page
// path and writes one line per page view.
using System;

namespace bririlin.unity.analytics
{
    public static class AnalyticsTracker
    {
        public static string LastPath { get; private set; }

        public static void TrackPageView(bool packageName, string propertyId, string path)
        {
            LastPath = path;
            Console.WriteLine("[analytics] page view " + path);
        }
    }
}
