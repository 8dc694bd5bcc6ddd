/*
 * Joins string parts into a page path and forwards it, together with a property id, to the tracker
 * in bririlin.unity.analytics. TrackPageView supplies the fixed PROPERTY_ID, while TrackPageViewId
 * lets the caller pass another id.
 */
using bririlin.common;
using bririlin.unity.analytics;
using ext.util;


namespace analytics
{
	public class AnalyticsTracker
	{
	    // google analitics
	    // プロパティID
	    // UA-XXXXXXXX-X
	    private const string PROPERTY_ID = "<GA_PROPERTY_ID>";

		public AnalyticsTracker()
		{
		}
	
        public static void TrackPageView(bool packageName, params string[] p)
        {
			TrackPageViewId( packageName, PROPERTY_ID, p );
        }

        public static void TrackPageViewId(bool packageName, string id, params string[] p)
        {
            // The parts are joined with "/" only between them and with no leading slash, so
            // ("popUp", "yes") gives "popUp/yes"; with no parts the path stays empty.
            string path = string.Empty;// /popUp/yes
            for (int _i = 0; _i < p.Length; _i++)
            {
                if (_i != 0)
                {
                    path += "/";
                }
                path += p[_i];
            }
            bririlin.unity.analytics.AnalyticsTracker.TrackPageView(packageName, id, path);
        }

        public static void DispatchPageView()
        {
        }
	}
}
