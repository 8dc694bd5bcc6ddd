// Stand-in for the TalkingData analytics SDK's quit call: no SDK here, so it does nothing.
namespace bririlin.unity.util
{
    public static class TalkingDataGA
    {
        public static void DoSDKCallQuit()
        {
        }
    }
}
