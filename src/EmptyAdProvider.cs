/*
 * Implements the ad-provider interface as a provider that never has or shows an ad. The event
 * accessors discard every handler, so subscribing has no effect and nothing is ever raised.
 * IsProviderEnable always reads false and ignores assignment. It can stand wherever an
 * IAdsProvider is expected without any SDK behind it.
 */
using System.Timers;
using P31;

using UnityEngine;

public class EmptyAdProvider : MonoBehaviour, IAdsProvider
{
    #region Event
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        // Empty add and remove accessors mean no handler is stored; the private delegate fields
        // stay null.
        add { }
        remove { }
    }
    private AdAction providerMakePauseEvent;
    public event AdAction ProviderMakePauseEvent
    {
        add { }
        remove { }
    }
    private AdAction adFailEvent;
    public event AdAction AdFailEvent
    {
        add { }
        remove { }
    }
    private AdAction endOfAdEvent;
    public event AdAction EndOfAdEvent
    {
        add { }
        remove { }
    }
    private AdAction endOfMoreGamesEvent;
    public event AdAction EndOfMoreGamesEvent
    {
        add { }
        remove { }
    }
    private AdAction bannerHideEvent;
    public event AdAction BannerHideEvent
    {
        add { }
        remove { }
    }
    private AdAction bannerIsNotShownEvent;
    public event AdAction BannerIsNotShownEvent
    {
        add { }
        remove { }
    }
    #endregion

    #region Event Callbacks

    private void OnFalseBackFromBackground()
    {
    }

    private void OnAdFail()
    {
    }

    private void OnEndOfAd()
    {
    }

    private void OnEndOfMoreGames()
    {
    }

    private void OnBannerHide()
    {
    }

    private void OnBannerNotShown()
    {
    }

    #endregion

    private bool isProviderEnable;
    private bool isBannerShowed;
    private bool isCached;

    #region IAdsProvider methods

    public void Initialize(Transform parent, string[] ids)
    {
    }

    public void Initialize(string[] ids)
    {
    }

    public bool IsProviderEnable
    {
        // The setter discards the value, so enabling this provider leaves it reading false.
        get { return false; }
        set { }
    }

    // The empty provider has and shows nothing.
    public bool IsCached { get { return false; } }
    public bool IsAdShowed { get { return false; } }
    public bool IsBannerShowed { get { return false; } }
    /// <summary>
    /// The array is empty rather than null, so callers can iterate it without a null check.
    /// </summary>
    public AdType[] GetAdTypes() { return new AdType[0]; }
    public bool ShowAd() { return false; }
    public bool ShowAd(AdType type) { return false; }
    public bool ShowMoreGames() { return false; }
    public bool ShowBanner(BannerPosition bannerPosition) { return false; }
    public bool HideBanner() { return false; }
    #endregion
}
