/*
 * Declares contracts only, across several namespaces: loading player statistics with a
 * status-bearing result, token and platform client hooks, native custom-template ads, in-app
 * purchase processing, ad loader and banner clients, and native ad type flags. Implementers supply
 * all behavior. Results come back either through a returned PendingResult or through callback
 * delegates that pair a CommonStatusCodes value with the payload.
 */
using System;
using System.Collections.Generic;
using Com.Google.Android.Gms.Common.Api;
using GoogleMobileAds.Api;


namespace Com.Google.Android.Gms.Games.Stats
{
  public interface Stats 
  {
    /// <summary>
    /// Returns a PendingResult rather than the stats themselves, so the outcome arrives later
    /// through that object.
    /// </summary>
    PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
  }

  /// <summary>
  /// Extends Result, so the stats come with a Status from getStatus that callers can check before
  /// reading getPlayerStats.
  /// </summary>
  public interface Stats_LoadPlayerStatsResult : Result
  {

    PlayerStats getPlayerStats();
  }


  public interface PlayerStats 
  {

    float getAverageSessionLength();
    float getChurnProbability();
    int getDaysSinceLastPlayed();
    int getNumberOfPurchases();
    int getNumberOfSessions();
    float getSessionPercentile();
    float getSpendPercentile();
    float getSpendProbability();
  }

}
namespace Com.Google.Android.Gms.Common.Api
  {
    /// <summary>
    /// The constraint limits callbacks to Result types, so onResult always receives something that
    /// has getStatus.
    /// </summary>
    public interface ResultCallback<R> where R: Result
    {
        void onResult(R arg_Result_1);
    }

    public interface Result
    {

        Status getStatus();
    }
  }
namespace GooglePlayGames
{
    /// <summary>
    /// Signature for reporting a double progress value against a string id; completion comes back
    /// through the bool callback rather than a return value.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
    internal interface TokenClient
    {

        string GetEmail();
        /// <summary>
        /// Asynchronous counterpart of the parameterless GetEmail: the callback gets a
        /// CommonStatusCodes value with the string, so a failure can be told apart from an empty
        /// address.
        /// </summary>
        void GetEmail(Action<GooglePlayGames.BasicApi.CommonStatusCodes, string> callback);
        string GetAccessToken();
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);
        void SetRationale(string rationale);
    }

    internal interface IClientImpl
    {

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
        TokenClient CreateTokenClient(string playerId, bool reset);
        /// <summary>
        /// Takes a raw IntPtr API client and delivers a status code together with the stats through
        /// the callback.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr, Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
    }
}

namespace GoogleMobileAds.Common
{
    interface ICustomNativeTemplateClient
    {

        string GetTemplateId();
        /// <summary>
        /// Image assets come back as raw bytes and text assets as strings, each looked up by a
        /// string key.
        /// </summary>
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}

namespace GoogleMobileAds.Api
{
  public interface IInAppPurchaseResult 
  {

    string ProductId {get;}
    void FinishPurchase();
  }

  /// <summary>
  /// The ad position where the banner view will be placed on screen.
  /// </summary>
  public enum AdPosition
  {
    /// <summary>
    /// Top and Bottom carry explicit numbers like the corner values, so each position's numeric
    /// code stays fixed even if members are reordered.
    /// </summary>
    Top = 0,
    Bottom = 1,

    /// <summary>
    /// Place ad at the top left corner of the screen.
    /// </summary>
    TopLeft = 2,

    /// <summary>
    /// Place ad at the top right corner of the screen.
    /// </summary>
    TopRight = 3,

    /// <summary>
    /// Place ad at the bottom left corner of the screen.
    /// </summary>
    BottomLeft = 4,

    /// <summary>
    /// Place ad at the bottom right corner of the screen.
    /// </summary>
    BottomRight = 5
  }

  public enum Gender
  {

    Unknown = 0,
    Male = 1,
    Female = 2
  }

  public enum NativeAdType
  {

    CustomTemplate = 0
  }

  public interface ICustomInAppPurchase 
  {

    string ProductId {get;}
    void RecordResolution(PurchaseResolutionType resolution);
  }

  public interface ICustomInAppPurchaseProcessor 
  {

    void ProcessInAppPurchase(ICustomInAppPurchase purchase);
  }

  /// <summary>
  /// The explicit values 0 to 3 keep each resolution's number stable for anything that stores or
  /// passes it as an int.
  /// </summary>
  public enum PurchaseResolutionType
  {

    Failure = 0,
    Success = 1,
    Cancelled = 2,
    InvalidProduct = 3
  }

  public interface IDefaultInAppPurchaseProcessor 
  {

    void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
    bool IsValidPurchase(string sku);
    string AndroidPublicKey {get;}
  }

}



namespace GoogleMobileAds.Common
{
    interface IAdLoaderClient
    {

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }
    interface IBannerClient
    {

        event EventHandler<System.EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<System.EventArgs> OnAdOpening;
        event EventHandler<System.EventArgs> OnAdClosed;
        event EventHandler<System.EventArgs> OnAdLeavingApplication;
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}




namespace GoogleMobileAds.iOS
{
  /// <summary>
  /// A default value has all three flags false, so only the ad kinds explicitly set to true are
  /// enabled.
  /// </summary>
  public struct NativeAdTypes 
  {
    public bool customTemplateAd;
    public bool appInstallAd;
    public bool contentAd;
  }
}
