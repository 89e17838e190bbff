using P31;
using UnityEngine;

/// <summary>
/// Ad provider for RevMob on Android; it implements both the plain and the custom ad interfaces and
/// receives RevMob callbacks directly.
/// </summary>
public class AndroidRevmobProvider : MonoBehaviour, IAdsProvider, ICustomAdsProvider, IRevMobListener
{
    #region Events
    /// <summary>
    /// Every event accessor here has an empty body, so a handler added from outside is never stored
    /// and never raised by this class.
    /// </summary>
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { }
        remove { }
    }
    public event AdAction ProviderMakePauseEvent
    {
        add { }
        remove { }
    }
    public event AdAction AdFailEvent
    {
        add { }
        remove { }
    }
    public event AdAction EndOfAdEvent
    {
        add { }
        remove { }
    }
    public event AdAction EndOfMoreGamesEvent
    {
        add { }
        remove { }
    }
    public event AdAction BannerHideEvent
    {
        add { }
        remove { }
    }
    public event AdAction BannerIsNotShownEvent
    {
        add { }
        remove { }
    }
    /// <summary>
    /// Custom ad events pass a string, unlike the plain ad events.
    /// </summary>
    public event AdActionString CompletePrepareCustomAdEvent
    {
        add { }
        remove { }
    }
    public event AdActionString FailPrepareCustomAdEvent
    {
        add { }
        remove { }
    }
    public event AdAction CompleteShowCustomAdEvent
    {
        add { }
        remove { }
    }
    public event AdAction FailShowCustomAdEvent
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

    /// <summary>
    /// State flags are only declared here; no method body shown reads or writes them.
    /// </summary>
    private bool isProviderEnable;
    private bool isAdShow;
    private bool isBannerShow;

    private bool isBannerRecived;

    #region RevMob Callback

    /// <summary>
    /// RevMob listener callbacks; each receives the ad type as a string and does nothing in its
    /// current body.
    /// </summary>
    public void AdDidReceive(string revMobAdType)
    {
    }

    public void AdDidFail(string revMobAdType)
    {
    }

    public void AdDisplayed(string revMobAdType)
    {
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
    }
    public void UserClosedTheAd(string revMobAdType)
    {
    }

    /// <summary>
    /// Install callbacks receive a message rather than an ad type.
    /// </summary>
    public void InstallDidReceive(string message)
    {
    }

    public void InstallDidFail(string message)
    {
    }
    #endregion

    private IOSDeviceType deviceType;

    private RevMob revmob;

    #region IAdsProvider methods

    private void DiscoverDeviceType()
    {
    }

    /// <summary>
    /// Two Initialize overloads exist; this one also takes the Transform to attach under.
    /// </summary>
    public void Initialize(Transform parent, string[] ids)
    {
    }

    private bool isCached;

    public void Initialize(string[] ids)
    {
    }
    /// <summary>
    /// The property has only a setter and its body is empty, so callers cannot read the enabled
    /// state back.
    /// </summary>
    public bool IsProviderEnable
    {
        set { }
    }
    #endregion

    /// <summary>
    /// Device types are iOS names even though this class is the Android provider.
    /// </summary>
    enum IOSDeviceType {
        iphone5, iphone4, iphone3, ipad, ipad3
    }

    /// <summary>
    /// Backing delegates for the events above; since the accessors ignore them, they always stay
    /// null.
    /// </summary>
    private AdAction falseBackFromBackgroundEvent;
    private AdAction providerMakePauseEvent;
    private AdAction adFailEvent;
    private AdAction endOfAdEvent;
    private AdAction endOfMoreGamesEvent;
    private AdAction bannerHideEvent;
    private AdAction bannerIsNotShownEvent;
    private AdActionString completePrepareCustomAdEvent;
    private AdActionString failPrepareCustomAdEvent;
    private AdAction completeShowCustomAdEvent;
    private AdAction failShowCustomAdEvent;
}
