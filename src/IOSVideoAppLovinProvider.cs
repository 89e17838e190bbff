using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Adapter with the common ad event set; it holds no video-specific events and its Initialize
/// methods do nothing.
/// </summary>
public class IOSVideoAppLovinProvider : MonoBehaviour, IAdsProvider
{
    private bool isProviderEnable;
    private IOSAppLovinProvider appLovin;
    private bool isCached;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction endOfMoreGames;
    private AdAction falseBackFromBackground;
    private AdAction bannerHide;
    private AdAction bannerIsNotShown;

    /// <summary>
    /// Accessors are Synchronized, locking on this instance while the delegate list changes, so
    /// concurrent subscribes are not lost.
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

    /// <summary>
    /// Raisers check for null because invoking an event with no handlers throws.
    /// </summary>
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
    }

    public void Initialize(string[] ids)
    {
    }

    /// <summary>
    /// Write-only; the stored flag is not read anywhere in this class.
    /// </summary>
    public bool IsProviderEnable
    {
        set
        {
            this.isProviderEnable = value;
        }
    }
}
