using P31;
using UnityEngine;

/// <summary>
/// Ad provider for Burstly.
/// </summary>
public class BurstlyProvider : MonoBehaviour, IAdsProvider
{
    #region Events
    /// <summary>
    /// Event accessors are empty, so subscribers are never stored.
    /// </summary>
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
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

    private bool isProviderEnable;
    private bool isAdShow;
    private bool isBannerShow;
    /// <summary>
    /// Ids passed to Initialize; idBanner keeps the banner's id separately.
    /// </summary>
    private string[] ids;

    private string idBanner;

    #region Event Callback

    /// <summary>
    /// Single callback entry point taking one message string.
    /// </summary>
    public void BurstlyCallback(string message)
    {
    }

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

    private IOSDeviceType deviceType;

    /// <summary>
    /// Overload without a size, next to the one that takes a Vector2 size.
    /// </summary>
    private void CreateBanner(BannerPosition position)
    {
    }

    /// <summary>
    /// Creates the banner.
    /// </summary>
    /// <param name='position'>
    /// Position on the screen. 
    /// </param>
    private void CreateBanner(BannerPosition position, Vector2 size)
    {
    }

    /// <summary>
    /// Sets deviceType, which the banner code can then use.
    /// </summary>
    private void DiscoverDeviceType()
    {
    }

    #region IPluginManager methods
    public void Initialize(Transform parent, string[] ids)
    {
    }

    private bool isCached;

    public void Initialize(string[] ids)
    {
    }

    /// <summary>
    /// Write-only property with an empty setter.
    /// </summary>
    public bool IsProviderEnable
    {
        set { }
    }
    #endregion
}
