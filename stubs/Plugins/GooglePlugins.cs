// Stand-in for the Google plug-ins' types that src/Com/Google/Android/Gms/Games/Stats/
// googleplay_common.cs names (Play Games services and Mobile Ads): declarations only, as nothing
// calls their members; plus the ad banner that AdMgr shows, which never reaches an ad service.
namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> { }
    public class GoogleApiClient { }
    public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success = 0 }
    public class PlayerStats { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : System.EventArgs { }
    public class CustomNativeEventArgs : System.EventArgs { }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    /// <summary>A banner that is only shown or hidden here: no ad is requested or drawn.</summary>
    public class BannerView
    {
        public bool isShown { get; private set; }

        public BannerView(string _adUnitId, AdSize _size) { }

        public void LoadAd(AdRequest _request) { }
        public void Show() { isShown = true; }
        public void Hide() { isShown = false; }
    }
}
