/*
 * Drives iAd through IAdBinding. Initialize registers this object's name and starts loading an
 * interstitial, ShowAd shows it once loaded, and banners are shown and hidden on request. The
 * callbacks below keep three flags: isCached for a loaded interstitial, isAdShow while one is open
 * and isBannerShow for the banner. They also raise the ad, banner and show events. A successful
 * interstitial load turns the provider on, so the enabled state follows the SDK as well as the
 * IsProviderEnable setter.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class IOSiAdProvider : MonoBehaviour, IAdsProvider
{
    private bool isProviderEnable;
    private bool isBannerShow;
    private bool isAdShow;
    private bool isCached;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction endOfMoreGames;
    private AdAction bannerIsNotShown;
    private AdAction bannerHide;
    private AdAction falseBackFromBackground;
    /// <summary>
    /// showAd is raised when the banner is tapped.
    /// </summary>
    private AdAction showAd;
    private AdAction showMoreGames;

    /// <summary>
    /// Add and remove lock on the instance through Synchronized. The raisers check for null, since
    /// an event with no handlers is null.
    /// </summary>
    public event AdAction FalseBackFromBackgroundEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.falseBackFromBackground += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.falseBackFromBackground -= value;
        }
    }

    public event AdAction ProviderMakePauseEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.providerMakePause += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.providerMakePause -= value;
        }
    }

    public event AdAction AdFailEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.adFail += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.adFail -= value;
        }
    }

    public event AdAction EndOfAdEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfAd += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfAd -= value;
        }
    }

    public event AdAction EndOfMoreGamesEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfMoreGames += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfMoreGames -= value;
        }
    }

    public event AdAction ShowAdEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.showAd += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.showAd -= value;
        }
    }

    public event AdAction ShowMoreGamesEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.showMoreGames += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.showMoreGames -= value;
        }
    }

    public event AdAction BannerHideEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.bannerHide += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.bannerHide -= value;
        }
    }

    public event AdAction BannerIsNotShownEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.bannerIsNotShown += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.bannerIsNotShown -= value;
        }
    }

    private void OnEndOfAd()
    {
        if (this.endOfAd != null)
        {
            this.endOfAd();
        }
    }

    private void OnAdFail()
    {
        if (this.adFail != null)
        {
            this.adFail();
        }
    }

    private void OnEndOfMoreGames()
    {
        if (this.endOfMoreGames != null)
        {
            this.endOfMoreGames();
        }
    }

    private void OnShowAd()
    {
        if (this.showAd != null)
        {
            this.showAd();
        }
    }

    private void OnShowMoreGames()
    {
        if (this.showMoreGames != null)
        {
            this.showMoreGames();
        }
    }

    private void OnBannerHide()
    {
        if (this.bannerHide != null)
        {
            this.bannerHide();
        }
    }

    private void OnBannerNotShown()
    {
        if (this.bannerIsNotShown != null)
        {
            this.bannerIsNotShown();
        }
    }

    private void ShowBannerFail(string text)
    {
        // Clears the banner flag and raises BannerIsNotShownEvent directly, just as
        // OnBannerNotShown would.
        QL.Log("Show iAd Banner Fail: '" + text + "' ");
        this.isBannerShow = false;
        if (this.bannerIsNotShown != null)
        {
            this.bannerIsNotShown();
        }
    }

    private void FailToLoadInterestitial(string param)
    {
        // A load failure raises no event and leaves isCached as it was, so an interstitial loaded
        // earlier still counts as ready.
        QL.Log("FailToLoadInterestitial: '" + param + "' ");
        this.isBannerShow = false;
        this.isAdShow = false;
    }

    private void SuccessfullLoadInterestitial()
    {
        QL.Log("SuccessfullLoadInterestitial ");
        // Any successful load enables the provider, even after IsProviderEnable was set to false.
        this.isProviderEnable = true;
        this.isCached = true;
        this.isAdShow = false;
        this.isBannerShow = false;
    }

    private void BannerClicked()
    {
        QL.Log("BannerClicked ");
        // A banner tap raises ShowAdEvent.
        this.OnShowAd();
    }

    /// <summary>
    /// The player closed the interstitial; it is used up, so the next one has to be loaded.
    /// </summary>
    private void FinishInterestitial(string param)
    {
        QL.Log("FinishInterestitial: '" + param + "' ");
        this.isAdShow = false;
        this.isCached = false;
        this.OnEndOfAd();
    }

    public void Initialize(Transform parent, string[] ids)
    {
        this.Initialize(ids);
    }

    /// <summary>
    /// iAd takes no ids: ids holds only the provider's name. The first interstitial starts loading.
    /// </summary>
    public void Initialize(string[] ids)
    {
        IAdBinding.Init(this.gameObject.name);
        IAdBinding.CacheInterstitial();
    }

    /// <summary>
    /// A later successful interstitial load can override a false set here.
    /// </summary>
    public bool IsProviderEnable
    {
        get
        {
            return this.isProviderEnable;
        }
        set
        {
            this.isProviderEnable = value;
        }
    }

    public bool IsCached
    {
        get
        {
            return this.isCached;
        }
    }

    public bool IsAdShowed
    {
        get
        {
            return this.isAdShow;
        }
    }

    public bool IsBannerShowed
    {
        get
        {
            return this.isBannerShow;
        }
    }

    public AdType[] GetAdTypes()
    {
        // ShowAd accepts only fullscreen; banners go through ShowBanner.
        return new AdType[] { AdType.fullscreen, AdType.small };
    }

    public bool ShowAd()
    {
        return this.ShowAd(AdType.fullscreen);
    }

    /// <summary>
    /// A loaded interstitial is shown; without one a new one is loaded and the ad is not taken.
    /// </summary>
    public bool ShowAd(AdType type)
    {
        if (type != AdType.fullscreen || !this.isProviderEnable)
        {
            return false;
        }
        if (!this.isCached)
        {
            IAdBinding.CacheInterstitial();
            return false;
        }
        // isCached stays true while the interstitial is open, until FinishInterestitial clears it.
        IAdBinding.ShowInterstitial();
        this.isAdShow = true;
        return true;
    }

    public bool ShowMoreGames()
    {
        return false;
    }

    public bool ShowBanner(BannerPosition bannerPosition)
    {
        if (!this.isProviderEnable)
        {
            return false;
        }
        // The BannerPosition is passed as its integer value. isBannerShow is set at once, and
        // ShowBannerFail clears it if the banner fails.
        IAdBinding.ShowBanner((int)bannerPosition);
        this.isBannerShow = true;
        return true;
    }

    public bool HideBanner()
    {
        // Hides even when no banner is shown and without checking IsProviderEnable.
        // BannerHideEvent is raised every time, and the call always returns true.
        IAdBinding.HideBanner();
        this.isBannerShow = false;
        this.OnBannerHide();
        return true;
    }
}
