/*
 * Offers the ad-provider interface for Burstly with its event plumbing in place. Both Initialize
 * overloads do nothing, and every show, banner and hide call returns false. GetAdTypes still lists
 * the full-screen and small types, so a caller that picks providers by type may choose this one
 * and be refused. The enable flag is stored and read back, and the cached, showing and banner
 * properties report their private flags.
 */
using P31;
using UnityEngine;

public class BurstlyProvider : MonoBehaviour, IAdsProvider
{
    #region Events
    /// <summary>
    /// Each public event forwards add and remove to the private delegate declared just above it.
    /// </summary>
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { falseBackFromBackgroundEvent += value; }
        remove { falseBackFromBackgroundEvent -= value; }
    }
    private AdAction providerMakePauseEvent;
    public event AdAction ProviderMakePauseEvent
    {
        add { providerMakePauseEvent += value; }
        remove { providerMakePauseEvent -= value; }
    }
    private AdAction adFailEvent;
    public event AdAction AdFailEvent
    {
        add { adFailEvent += value; }
        remove { adFailEvent -= value; }
    }
    private AdAction endOfAdEvent;
    public event AdAction EndOfAdEvent
    {
        add { endOfAdEvent += value; }
        remove { endOfAdEvent -= value; }
    }
    private AdAction endOfMoreGamesEvent;
    public event AdAction EndOfMoreGamesEvent
    {
        add { endOfMoreGamesEvent += value; }
        remove { endOfMoreGamesEvent -= value; }
    }
    private AdAction bannerHideEvent;
    public event AdAction BannerHideEvent
    {
        add { bannerHideEvent += value; }
        remove { bannerHideEvent -= value; }
    }
    private AdAction bannerIsNotShownEvent;
    public event AdAction BannerIsNotShownEvent
    {
        add { bannerIsNotShownEvent += value; }
        remove { bannerIsNotShownEvent -= value; }
    }
    #endregion

    /// <summary>
    /// Only isProviderEnable changes, through IsProviderEnable; the other flags keep their default
    /// false, so IsCached, IsAdShowed and IsBannerShowed always read false.
    /// </summary>
    private bool isProviderEnable;
    private bool isAdShow;
    private bool isBannerShow;
    private string[] ids;

    private string idBanner;

    #region Event Callback

    public void BurstlyCallback(string message)
    {
    }

    /// <summary>
    /// The raisers skip a null delegate, so raising with no subscriber does nothing.
    /// </summary>
    private void OnFalseBackFromBackground()
    {
        if (falseBackFromBackgroundEvent != null)
            falseBackFromBackgroundEvent();
    }

    private void OnAdFail()
    {
        if (adFailEvent != null)
            adFailEvent();
    }

    private void OnEndOfAd()
    {
        if (endOfAdEvent != null)
            endOfAdEvent();
    }

    private void OnEndOfMoreGames()
    {
        if (endOfMoreGamesEvent != null)
            endOfMoreGamesEvent();
    }

    private void OnBannerHide()
    {
        if (bannerHideEvent != null)
            bannerHideEvent();
    }

    private void OnBannerNotShown()
    {
        if (bannerIsNotShownEvent != null)
            bannerIsNotShownEvent();
    }
    #endregion

    private IOSDeviceType deviceType;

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

    public bool IsProviderEnable
    {
        get { return isProviderEnable; }
        set { isProviderEnable = value; }
    }

    public bool IsCached { get { return isCached; } }
    public bool IsAdShowed { get { return isAdShow; } }
    public bool IsBannerShowed { get { return isBannerShow; } }

    /// <summary>
    /// Two types are listed even though ShowAd refuses both, so this list does not show that an ad
    /// can be displayed.
    /// </summary>
    public AdType[] GetAdTypes()
    {
        return new AdType[] { AdType.fullscreen, AdType.small };
    }

    /// <summary>
    /// The parameterless call is the full-screen request and gets the same false.
    /// </summary>
    public bool ShowAd()
    {
        return ShowAd(AdType.fullscreen);
    }

    // No call into the SDK is written here, so no request is taken.
    public bool ShowAd(AdType type) { return false; }
    public bool ShowMoreGames() { return false; }
    public bool ShowBanner(BannerPosition bannerPosition) { return false; }
    public bool HideBanner() { return false; }
    #endregion
}
