using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows and hides the top banner ad.
/// </summary>
public class AdMgr : MonoSingletonBase<AdMgr>
{
    public string adUnitId = "top_banner";

    protected BannerView m_topBanner;

    public bool isShowTopBanner { get { return null != m_topBanner && m_topBanner.isShown; } }

    /// <summary>
    /// Loads the banner once; with _isShow it is shown at once.
    /// </summary>
    public void ShowAD_TopBanner(Transform _attach, bool _isBottom, int _gab, bool _isShow)
    {
        if (null == m_topBanner)
        {
            m_topBanner = new BannerView(adUnitId, AdSize.Banner);
            m_topBanner.LoadAd(new AdRequest());
        }

        if (_isShow)
            m_topBanner.Show();
    }

    public void HideAD_TopBanner()
    {
        if (null != m_topBanner)
            m_topBanner.Hide();
    }
}
