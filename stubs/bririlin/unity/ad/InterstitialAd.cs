// Stand-in for the framework's interstitial ad: no ad service here, so an ad is never loaded
// and Show only writes one line where the ad would appear.
using System;

namespace bririlin.unity.ad
{
    public class InterstitialAd
    {
        private string adUnitId;

        public void SetAdUnitId(string id)
        {
            adUnitId = id;
        }

        public void Load()
        {
        }

        public bool IsLoaded()
        {
            return false;
        }

        public void Show()
        {
            Console.WriteLine("[ad] interstitial " + adUnitId + " not shown (no ad loaded)");
        }

        public void Dispose()
        {
        }
    }
}
