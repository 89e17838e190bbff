/*
 * Wraps an IOSAppLovinProvider created on the same object and turns its rewarded-video events into
 * the common fullscreen-ad events. A cached video sets isCached, a watched or cancelled video ends
 * the ad, and a watching failure fails it. ShowAd spends the cached video and asks the inner
 * provider to show it, and the outcome arrives later through those handlers. Initialize has to run
 * before ShowAd, which calls into the inner provider. Banners and more games are not served.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Adapter with the common ad event set that shows AppLovin's rewarded video as a fullscreen ad,
/// through an IOSAppLovinProvider of its own on its object.
/// </summary>
public class IOSVideoAppLovinProvider : MonoBehaviour, IAdsProvider
{
    private bool isProviderEnable;
    /// <summary>
    /// Initialize creates this; it is null before then.
    /// </summary>
    private IOSAppLovinProvider appLovin;
    /// <summary>
    /// Set when the inner provider reports a successful caching, cleared when ShowAd spends it. A
    /// failed caching does not change it, as that event is not subscribed.
    /// </summary>
    private bool isCached;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction endOfMoreGames;
    private AdAction falseBackFromBackground;
    private AdAction bannerHide;
    private AdAction bannerIsNotShown;

    /// <summary>
    /// Add and remove lock on the instance through Synchronized. The raisers below check for null,
    /// since an event with no handlers is null.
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

    private void OnFalseBackFromBackground()
    {
        if (this.falseBackFromBackground != null)
        {
            this.falseBackFromBackground();
        }
    }

    private void OnAdFail()
    {
        if (this.adFail != null)
        {
            this.adFail();
        }
    }

    private void OnEndOfAd()
    {
        if (this.endOfAd != null)
        {
            this.endOfAd();
        }
    }

    private void OnEndOfMoreGames()
    {
        if (this.endOfMoreGames != null)
        {
            this.endOfMoreGames();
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

    public void Initialize(Transform parent, string[] ids)
    {
        this.Initialize(ids);
    }

    /// <summary>
    /// ids as IOSAppLovinProvider reads them: the provider's name, then "key", K and "points", N.
    /// A video is cached at once.
    /// </summary>
    public void Initialize(string[] ids)
    {
        // The handlers are attached before the inner provider is initialized, so no answer to the
        // requests below is missed. Each call of Initialize adds another component.
        this.appLovin = this.gameObject.AddComponent<IOSAppLovinProvider>();
        this.appLovin.SuccessWhileVideoCachingEvent += this.OnVideoCached;
        this.appLovin.VideoWatchedWithSuccessEvent += this.OnVideoWatched;
        // A cancelled video ends the ad just like a watched one; only a watching failure raises
        // AdFailEvent.
        this.appLovin.VideoWatchingCaneceledEvent += this.OnEndOfAd;
        this.appLovin.FailWhileWathchingVideoEvent += this.OnAdFail;
        this.appLovin.Initialize(ids);
        this.appLovin.CacheVideoForCoin();
    }

    private void OnVideoCached()
    {
        this.isCached = true;
    }

    /// <summary>
    /// The reward is not this provider's: a watched video is the end of the ad.
    /// </summary>
    private void OnVideoWatched(int points)
    {
        this.OnEndOfAd();
    }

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

    /// <summary>
    /// The provider keeps no flag of a shown ad.
    /// </summary>
    public bool IsAdShowed
    {
        get
        {
            return false;
        }
    }

    public bool IsBannerShowed
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Only fullscreen is listed, the one type ShowAd accepts.
    /// </summary>
    public AdType[] GetAdTypes()
    {
        return new AdType[] { AdType.fullscreen };
    }

    public bool ShowAd()
    {
        return this.ShowAd(AdType.fullscreen);
    }

    /// <summary>
    /// A cached video is shown as the ad; without one a new one is asked for and the ad is not
    /// taken.
    /// </summary>
    public bool ShowAd(AdType type)
    {
        // Example: when enabled and cached, ShowAd(fullscreen) clears isCached, starts the video
        // and returns true. A second call before OnVideoCached asks for a new video and returns
        // false.
        if (type != AdType.fullscreen || !this.isProviderEnable)
        {
            return false;
        }
        if (!this.isCached)
        {
            this.appLovin.CacheVideoForCoin();
            return false;
        }
        this.isCached = false;
        this.appLovin.ShowVideoForCoin();
        return true;
    }

    public bool ShowMoreGames()
    {
        return false;
    }

    public bool ShowBanner(BannerPosition bannerPosition)
    {
        return false;
    }

    public bool HideBanner()
    {
        return false;
    }
}
