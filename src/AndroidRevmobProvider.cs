/*
 * Wraps the RevMob SDK's full-screen ad behind the game's ad-provider and custom-ad interfaces,
 * and receives the SDK's listener callbacks itself. Initialize reads the app id, registers this
 * object as the full-screen ad's listener and starts a load. AdDidReceive and AdDidFail then set
 * isCached, which ShowAd, HavePreparedCustomAd and IsCached read. Showing sets isAdShow, and
 * UserClosedTheAd clears it and raises EndOfAdEvent, so the caller learns when the ad is gone.
 * Every custom-ad call, with or without a location, goes to the same full-screen ad, and
 * IsProviderEnable must be set true before ShowAd or PrepareCustomAd will act.
 */
using P31;
using UnityEngine;

public class AndroidRevmobProvider : MonoBehaviour, IAdsProvider, ICustomAdsProvider, IRevMobListener
{
    #region Events
    /// <summary>
    /// Each public event forwards add and remove to a private delegate field declared at the end of
    /// the class; the On... helpers and the RevMob callbacks invoke those fields directly.
    /// </summary>
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { falseBackFromBackgroundEvent += value; }
        remove { falseBackFromBackgroundEvent -= value; }
    }
    public event AdAction ProviderMakePauseEvent
    {
        add { providerMakePauseEvent += value; }
        remove { providerMakePauseEvent -= value; }
    }
    public event AdAction AdFailEvent
    {
        add { adFailEvent += value; }
        remove { adFailEvent -= value; }
    }
    public event AdAction EndOfAdEvent
    {
        add { endOfAdEvent += value; }
        remove { endOfAdEvent -= value; }
    }
    public event AdAction EndOfMoreGamesEvent
    {
        add { endOfMoreGamesEvent += value; }
        remove { endOfMoreGamesEvent -= value; }
    }
    public event AdAction BannerHideEvent
    {
        add { bannerHideEvent += value; }
        remove { bannerHideEvent -= value; }
    }
    public event AdAction BannerIsNotShownEvent
    {
        add { bannerIsNotShownEvent += value; }
        remove { bannerIsNotShownEvent -= value; }
    }
    public event AdActionString CompletePrepareCustomAdEvent
    {
        add { completePrepareCustomAdEvent += value; }
        remove { completePrepareCustomAdEvent -= value; }
    }
    public event AdActionString FailPrepareCustomAdEvent
    {
        add { failPrepareCustomAdEvent += value; }
        remove { failPrepareCustomAdEvent -= value; }
    }
    public event AdAction CompleteShowCustomAdEvent
    {
        add { completeShowCustomAdEvent += value; }
        remove { completeShowCustomAdEvent -= value; }
    }
    public event AdAction FailShowCustomAdEvent
    {
        add { failShowCustomAdEvent += value; }
        remove { failShowCustomAdEvent -= value; }
    }
    #endregion

    #region Event Callbacks
    private void OnFalseBackFromBackground()
    {
        // The null check skips raising when no handler is attached, since invoking a null delegate
        // would throw a NullReferenceException.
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

    /// <summary>
    /// Changed only through IsProviderEnable; while false, ShowAd and PrepareCustomAd return false
    /// without touching the SDK.
    /// </summary>
    private bool isProviderEnable;
    /// <summary>
    /// True from a successful ShowAd until UserClosedTheAd reports the full-screen ad closed.
    /// </summary>
    private bool isAdShow;
    /// <summary>
    /// Reported through IsBannerShowed and cleared when RevMob reports the banner closed.
    /// </summary>
    private bool isBannerShow;

    /// <summary>
    /// Set when RevMob reports a banner received.
    /// </summary>
    private bool isBannerRecived;

    #region RevMob Callback

    /// <summary>
    /// RevMob listener callbacks; each receives the ad type as a string.
    /// </summary>
    public void AdDidReceive(string revMobAdType)
    {
        // Only the full-screen and banner type strings are handled; any other string matches no
        // case and is ignored.
        switch (revMobAdType)
        {
            case "REVMOB_FULLSCREEN":
                // The ad is marked cached before the event is raised, so a handler can call ShowAd
                // or HavePreparedCustomAd at once and find it ready.
                isCached = true;
                if (completePrepareCustomAdEvent != null)
                    completePrepareCustomAdEvent(revMobAdType);
                break;

            case "REVMOB_BANNER":
                isBannerRecived = true;
                break;
        }
    }

    public void AdDidFail(string revMobAdType)
    {
        // A failed full-screen load clears the cache flag, so the next ShowAd starts another load
        // instead of showing; failures of other types are ignored.
        switch (revMobAdType)
        {
            case "REVMOB_FULLSCREEN":
                isCached = false;
                if (failPrepareCustomAdEvent != null)
                    failPrepareCustomAdEvent(revMobAdType);
                break;
        }
    }

    /// <summary>
    /// A displayed full-screen ad is used up, so a new one has to be received.
    /// </summary>
    public void AdDisplayed(string revMobAdType)
    {
        switch (revMobAdType)
        {
            case "REVMOB_FULLSCREEN":
                isCached = false;
                break;
        }
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
    }
    public void UserClosedTheAd(string revMobAdType)
    {
        // Each type has its own flag and event: the banner raises BannerHideEvent and the
        // full-screen ad EndOfAdEvent, each after its flag is cleared so handlers read the new
        // state.
        switch (revMobAdType)
        {
            case "REVMOB_BANNER":
                isBannerShow = false;
                OnBannerHide();
                break;

            case "REVMOB_FULLSCREEN":
                isAdShow = false;
                OnEndOfAd();
                break;
        }
    }

    public void InstallDidReceive(string message)
    {
    }

    public void InstallDidFail(string message)
    {
    }
    #endregion

    private IOSDeviceType deviceType;

    private RevMob revmob;

    private RevMobFullscreen fullscreen;

    #region IAdsProvider methods

    private void DiscoverDeviceType()
    {
    }

    /// <summary>
    /// The parent transform is not used; this overload only forwards the ids.
    /// </summary>
    public void Initialize(Transform parent, string[] ids)
    {
        Initialize(ids);
    }

    /// <summary>
    /// True between a received full-screen ad and its display or a failed load; read by IsCached,
    /// HavePreparedCustomAd and ShowAd.
    /// </summary>
    private bool isCached;

    /// <summary>
    /// ids[0] is the provider's name, then name/value pairs; "appid" gives the RevMob app id. The
    /// full-screen ad starts loading at once.
    /// </summary>
    public void Initialize(string[] ids)
    {
        string appId = "";
        // Pairs are read from index 1, and a name with no value after it is skipped; for ids
        // {"rm", "appid", "X"} only i = 1 is checked and the app id becomes X. A later "appid"
        // pair overrides an earlier one.
        for (int i = 1; i + 1 < ids.Length; i += 2)
        {
            if (ids[i] == "appid")
                appId = ids[i + 1];
        }

        fullscreen = new RevMobFullscreen();
        // The listener is set before the first load, so the receive or fail callback for that load
        // reaches this object.
        fullscreen.SetAdListener(this);

        revmob = new RevMob();
        revmob.CreateWithAppId(appId);
        revmob.SetFullscreen(fullscreen);

        // The result of this load comes back through AdDidReceive or AdDidFail, not as a return
        // value.
        fullscreen.Load();
    }
    public bool IsProviderEnable
    {
        get { return isProviderEnable; }
        set { isProviderEnable = value; }
    }

    public bool IsCached
    {
        get { return isCached; }
    }

    public bool IsAdShowed
    {
        get { return isAdShow; }
    }

    public bool IsBannerShowed
    {
        get { return isBannerShow; }
    }

    public AdType[] GetAdTypes()
    {
        // Only the full-screen type is offered, the one type ShowAd accepts.
        return new AdType[] { AdType.fullscreen };
    }

    public bool ShowAd()
    {
        return ShowAd(AdType.fullscreen);
    }

    /// <summary>
    /// A received full-screen ad is shown; without one a new one is loaded and the ad is not taken.
    /// </summary>
    public bool ShowAd(AdType type)
    {
        // A disabled provider or a non-full-screen type is refused before the cache is checked, so
        // no load is started in those cases.
        if (type != AdType.fullscreen || !isProviderEnable)
            return false;
        if (!isCached)
        {
            // The load's result arrives through the listener, so this call returns false now and a
            // later ShowAd succeeds once AdDidReceive has set isCached.
            fullscreen.Load();
            return false;
        }
        fullscreen.Show();
        isAdShow = true;
        return true;
    }

    /// <summary>
    /// No more-games screen or banner is called for on Android, so those requests are not taken.
    /// </summary>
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
    #endregion

    #region ICustomAdsProvider methods

    /// <summary>
    /// The custom ad is the full-screen ad; RevMob has no locations, so the location is not used.
    /// </summary>
    public bool PrepareCustomAd()
    {
        // Returning true means only that a load was requested; readiness is reported later by
        // CompletePrepareCustomAdEvent or FailPrepareCustomAdEvent. The load starts even while an
        // ad is already cached.
        if (!isProviderEnable)
            return false;
        fullscreen.Load();
        return true;
    }

    public bool HavePreparedCustomAd()
    {
        return isCached;
    }

    /// <summary>
    /// Goes through ShowAd, so a custom ad shown this way sets isAdShow and ends with EndOfAdEvent.
    /// </summary>
    public bool ShowCustomAd()
    {
        return ShowAd(AdType.fullscreen);
    }

    /// <summary>
    /// The location overloads ignore their argument and forward to the overloads without one.
    /// </summary>
    public bool PrepareCustomAd(string location)
    {
        return PrepareCustomAd();
    }

    public bool HavePreparedCustomAd(string location)
    {
        return HavePreparedCustomAd();
    }

    public bool ShowCustomAd(string location)
    {
        return ShowCustomAd();
    }
    #endregion

    enum IOSDeviceType {
        iphone5, iphone4, iphone3, ipad, ipad3
    }

    /// <summary>
    /// Backing delegates for the public events; each is null while no handler is attached.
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
