/*
 * Reads an interstitial and a more-games placement from ids, creates an IOSPlayHavenProvider with
 * this object's name and caches the interstitial at once. ShowAd shows the interstitial only after
 * InterstitialCached has set isCached; otherwise it caches again and returns false. ShowMoreGames
 * shows its placement without any cache check. The callbacks raise EndOfAdEvent,
 * EndOfMoreGamesEvent or AdFailEvent, so a failure of either placement reaches the game through
 * the same event. All show calls are refused while IsProviderEnable is false.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

/// <summary>
/// Cross-promotion adapter exposing the common ad events; Initialize makes the playHaven placements
/// it shows, and the PlayHaven SDK answers through the callbacks below.
/// </summary>
public class IOSXPromoPlayHavenProvider : MonoBehaviour, IAdsProvider, ILocationAdsProvider
{
    private bool isProviderEnable;
    private IOSPlayHavenProvider playHaven;
    /// <summary>
    /// This flag covers the interstitial placement only. InterstitialCached sets it; the
    /// interstitial's load failure or dismissal clears it.
    /// </summary>
    private bool isCached;
    private string interstitialPlacement;
    private string moreGamesPlacement;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction endOfMoreGames;
    private AdAction falseBackFromBackground;
    private AdAction bannerHide;
    private AdAction bannerIsNotShown;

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
    /// ids: the provider's name, then name/value pairs: "interstitial", P1, "moregames", P2. The
    /// interstitial placement is cached straight away.
    /// </summary>
    public void Initialize(string[] ids)
    {
        // For {"PlayHaven", "interstitial", "P1", "moregames", "P2"} the loop visits i = 1 and 3.
        // Keys match in any case, and a missing pair leaves its placement null.
        for (int i = 1; i + 1 < ids.Length; i += 2)
        {
            if (ids[i].ToLower().Equals("interstitial"))
            {
                this.interstitialPlacement = ids[i + 1];
            }
            if (ids[i].ToLower().Equals("moregames"))
            {
                this.moreGamesPlacement = ids[i + 1];
            }
        }
        // Created with new rather than added as a component, and given this object's name.
        this.playHaven = new IOSPlayHavenProvider(this.gameObject.name);
        this.playHaven.CacheInterstitial(this.interstitialPlacement);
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

    private void InterstitialCached(string placement)
    {
        this.isCached = true;
    }

    /// <summary>
    /// A failed load raises AdFailEvent even when no ShowAd is waiting on it.
    /// </summary>
    private void InterstitialFailedToLoad(string placement)
    {
        this.isCached = false;
        this.OnAdFail();
    }

    /// <summary>
    /// Dismissal spends the interstitial. isCached stays false until the next InterstitialCached,
    /// so the following ShowAd caches again and returns false.
    /// </summary>
    private void InterstitialDismissed(string placement)
    {
        this.isCached = false;
        this.OnEndOfAd();
    }

    /// <summary>
    /// The more-games callbacks leave isCached unchanged.
    /// </summary>
    private void MoreGamesFailedToLoad(string placement)
    {
        this.OnAdFail();
    }

    private void MoreGamesDismissed(string placement)
    {
        this.OnEndOfMoreGames();
    }

    public bool IsCached
    {
        get
        {
            return this.isCached;
        }
    }

    /// <summary>
    /// The adapter keeps no showing flag: the dismissal callbacks tell when a placement closes.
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

    public AdType[] GetAdTypes()
    {
        return new AdType[] { AdType.fullscreen };
    }

    public bool ShowAd()
    {
        return this.ShowAd(AdType.fullscreen);
    }

    /// <summary>
    /// Shows the cached interstitial placement; without it the placement is cached again and the
    /// request is not taken.
    /// </summary>
    public bool ShowAd(AdType type)
    {
        if (!this.isProviderEnable || type != AdType.fullscreen)
        {
            return false;
        }
        if (!this.isCached)
        {
            this.playHaven.CacheInterstitial(this.interstitialPlacement);
            return false;
        }
        // isCached is not cleared here; it stays true until InterstitialDismissed, so calls made
        // while the interstitial is open pass this check.
        return this.ShowAdWithLocation(this.interstitialPlacement);
    }

    public bool ShowMoreGames()
    {
        // Unlike ShowAd, there is no cache check: the placement is shown as soon as the provider
        // is enabled.
        return this.ShowMoreGamesWithLocation(this.moreGamesPlacement);
    }

    public bool ShowBanner(BannerPosition bannerPosition)
    {
        return false;
    }

    public bool HideBanner()
    {
        return false;
    }

    /// <summary>
    /// The location is the PlayHaven placement to show.
    /// </summary>
    public bool ShowAdWithLocation(string location)
    {
        if (!this.isProviderEnable)
        {
            return false;
        }
        // Shows the location without checking isCached.
        this.playHaven.ShowInterstitial(location);
        return true;
    }

    public bool ShowMoreGamesWithLocation(string location)
    {
        if (!this.isProviderEnable)
        {
            return false;
        }
        this.playHaven.ShowMoreGames(location);
        return true;
    }
}
