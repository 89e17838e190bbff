/*
 * Connects to Tapjoy with the app id and video placement read from ids, then keeps one
 * cached-video flag and two showing flags that the callbacks below update. Cache, ShowVideo and
 * ShowOfferWall send requests to TapjoyBinding and return at once. The outcome comes back later
 * through ContentIsReady, ContentRequestFailed, VideoDidComplete, VideoDidClose, OffersDidClose or
 * OffersDidFail. Each of these updates a flag and raises one of the events the game subscribed to
 * through InitVideoAds or InitOfferWall. Interstitials, banners and more games are not served, so
 * those calls return false. Initialize has to run first, because it sets the default placement and
 * the points a video earns.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Adapter that reports ad, rewarded-video and offer-wall outcomes to the game through events;
/// the Tapjoy SDK answers its video and offer-wall calls through the callbacks below.
/// </summary>
public class IOSTapjoyProvider : MonoBehaviour, IAdsProvider, IOfferWallProvider, IVideoAds
{
    /// <summary>
    /// Only the IsProviderEnable setter changes this flag, and only the placement overload of
    /// ShowOfferWall reads it.
    /// </summary>
    private bool isProviderEnable;
    private bool isVideoDisplayed;
    private bool isOfferWallDisplayed;
    private int spentPoints;
    /// <summary>
    /// One flag serves every placement. It is true from ContentIsReady until Cache asks again,
    /// ShowVideo uses the video, or ContentRequestFailed arrives. IsCached, CanCached,
    /// IsVideoCached and IVideoAds.IsCached all return it, whatever placement is asked about.
    /// </summary>
    private bool cache;
    /// <summary>
    /// This is the default placement from the "video" id. Cache and ShowVideo fall back to it for a
    /// null or empty placement, and it stays null if ids has no such pair.
    /// </summary>
    private string videoPlacement;
    /// <summary>
    /// Holds the points from the "points" id, reported with every completed video; it is 0 if ids
    /// had none.
    /// </summary>
    private int pointsForVideo;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction bannerHide;
    private AdAction endOfMoreGames;
    private AdAction bannerIsNotShown;
    private AdAction falseBackFromBackground;
    private AdActionInt videoWatchedWithSuccess;
    private AdAction failWhileVideoCaching;
    private AdAction videoWatchingCaneceled;
    private AdAction failWhileWathchingVideo;
    private AdAction successWhileVideoCaching;
    private AdActionInt endOfOfferWall;
    private AdAction failWhileOfferWall;

    /// <summary>
    /// Every add and remove is marked Synchronized, so the runtime locks on this instance while a
    /// handler is combined or removed. The On... methods that raise the events take no lock.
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

    public event AdActionInt VideoWatchedWithSuccessEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.videoWatchedWithSuccess += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.videoWatchedWithSuccess -= value;
        }
    }

    public event AdAction FailWhileWathchingVideoEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileWathchingVideo += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileWathchingVideo -= value;
        }
    }

    public event AdAction FailWhileVideoCachingEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileVideoCaching += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileVideoCaching -= value;
        }
    }

    public event AdAction SuccessWhileVideoCachingEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.successWhileVideoCaching += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.successWhileVideoCaching -= value;
        }
    }

    public event AdAction VideoWatchingCaneceledEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.videoWatchingCaneceled += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.videoWatchingCaneceled -= value;
        }
    }

    public event AdActionInt EndOfOfferWallEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfOfferWall += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfOfferWall -= value;
        }
    }

    public event AdAction FailWhileOfferWallEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileOfferWall += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileOfferWall -= value;
        }
    }

    /// <summary>
    /// Each raiser checks the delegate for null, because an event with no subscribers is null and
    /// invoking it would throw.
    /// </summary>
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

    private void OnFalseBackFromBackground()
    {
        if (this.falseBackFromBackground != null)
        {
            this.falseBackFromBackground();
        }
    }

    /// <summary>
    /// The Tap Points callbacks only log and, apart from a failed receipt, hide the TapJoy unlock
    /// progress indicator. They add no points and raise no events.
    /// </summary>
    private void OnReceiveTapPointsFailed()
    {
        QL.Log(" OnReceiveTapPointsFailed ");
    }

    private void OnTapPointsReceived(int points, string currencyId, string currencyName)
    {
        QL.Log(" OnTapPointsReceived Poins: " + points + " currencyId: '" + currencyId + "' currencyName: '" + currencyName + "' ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    private void OnSpendTapPointsFailed()
    {
        QL.Log(" OnSpendTapPointsFailed ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    private void OnTapPointsSpent(int leftPoints)
    {
        QL.Log(" OnTapPointsSpent ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    /// <summary>
    /// Forwards to Initialize(ids); the parent takes no part.
    /// </summary>
    public void Initialize(Transform parent, string[] ids)
    {
        this.Initialize(ids);
    }

    /// <summary>
    /// ids: the provider's name, then name/value pairs: "appId", A, "video", the default video
    /// placement, "points", the points a watched video earns. The default placement is cached
    /// straight away.
    /// </summary>
    public void Initialize(string[] ids)
    {
        // Keys are matched without regard to case, starting at index 1 in steps of two, with the
        // value at the next index. A repeated key keeps its last value.
        string appId = "";
        // For {"Tapjoy", "appId", "A", "video", "V", "points", "10"} the loop visits i = 1, 3 and
        // 5 and sets appId A, placement V and 10 points. A trailing key with no value fails i + 1
        // < Length and is skipped.
        for (int i = 1; i + 1 < ids.Length; i += 2)
        {
            if (ids[i].ToLower().Equals("appid"))
            {
                appId = ids[i + 1];
            }
            if (ids[i].ToLower().Equals("video"))
            {
                this.videoPlacement = ids[i + 1];
            }
            if (ids[i].ToLower().Equals("points"))
            {
                // int.Parse throws FormatException on a value that is not a whole number, which
                // aborts Initialize before Connect.
                this.pointsForVideo = int.Parse(ids[i + 1]);
            }
        }
        // Connect receives this object's name along with the app id. The caching request after it
        // goes to the placement just parsed.
        TapjoyBinding.Connect(this.gameObject.name, appId);
        this.CacheVideoForCoin();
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
            return this.cache;
        }
    }

    /// <summary>
    /// True while a video or the offer wall is open. ShowVideo and ShowOfferWall set the flags; the
    /// video close callbacks and the offer-wall close or failure callbacks clear them.
    /// </summary>
    public bool IsAdShowed
    {
        get
        {
            return this.isVideoDisplayed || this.isOfferWallDisplayed;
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
    /// Tapjoy serves rewarded videos and the offer wall only: no interstitial, banner or more games.
    /// </summary>
    public AdType[] GetAdTypes()
    {
        return new AdType[0];
    }

    /// <summary>
    /// ShowAd(AdType) refuses every type, so this always returns false.
    /// </summary>
    public bool ShowAd()
    {
        return this.ShowAd(AdType.fullscreen);
    }

    public bool ShowAd(AdType type)
    {
        return false;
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

    private void OnVideoWatchingCaneceled()
    {
        if (this.videoWatchingCaneceled != null)
        {
            this.videoWatchingCaneceled();
        }
    }

    /// <summary>
    /// The success event is raised before the TapJoy unlock progress indicator is hidden, so
    /// handlers run first.
    /// </summary>
    private void OnVideoWatchedWithSuccess(int points)
    {
        if (this.videoWatchedWithSuccess != null)
        {
            this.videoWatchedWithSuccess(points);
        }
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    private void OnFailWhileWathchingVideo()
    {
        if (this.failWhileWathchingVideo != null)
        {
            this.failWhileWathchingVideo();
        }
    }

    private void OnFailWhileVideoCaching()
    {
        if (this.failWhileVideoCaching != null)
        {
            this.failWhileVideoCaching();
        }
    }

    private void OnSuccessWhileVideoCaching()
    {
        if (this.successWhileVideoCaching != null)
        {
            this.successWhileVideoCaching();
        }
    }

    /// <summary>
    /// The SDK's answers, by the placement's name: a video loaded or not, watched to the end or
    /// closed early; the offer wall closed with the points earned on it, or not shown.
    /// </summary>
    private void ContentIsReady(string placement)
    {
        // The placement argument is ignored, so any ready placement marks the single flag as
        // cached.
        this.cache = true;
        this.OnSuccessWhileVideoCaching();
    }

    private void ContentRequestFailed(string placement)
    {
        this.cache = false;
        this.OnFailWhileVideoCaching();
    }

    /// <summary>
    /// The reward is the configured pointsForVideo, not a value from the SDK; with "points", "10"
    /// in ids, every completed video reports 10.
    /// </summary>
    private void VideoDidComplete(string placement)
    {
        this.isVideoDisplayed = false;
        this.OnVideoWatchedWithSuccess(this.pointsForVideo);
    }

    /// <summary>
    /// A close before completion reports a cancellation and earns nothing.
    /// </summary>
    private void VideoDidClose(string placement)
    {
        this.isVideoDisplayed = false;
        this.OnVideoWatchingCaneceled();
    }

    /// <summary>
    /// points arrives as text. "25" raises EndOfOfferWallEvent with 25. Text that int.Parse rejects
    /// throws after the flag is cleared, and no event is raised.
    /// </summary>
    private void OffersDidClose(string points)
    {
        this.isOfferWallDisplayed = false;
        this.OnEndOfOfferWall(int.Parse(points));
    }

    /// <summary>
    /// The error text is not passed on to the handlers.
    /// </summary>
    private void OffersDidFail(string error)
    {
        this.isOfferWallDisplayed = false;
        this.OnFailWhileOfferWall();
    }

    /// <summary>
    /// Both coin methods use the default placement set in Initialize.
    /// </summary>
    public void CacheVideoForCoin()
    {
        this.Cache(this.videoPlacement);
    }

    public void ShowVideoForCoin()
    {
        this.ShowVideo(this.videoPlacement);
    }

    public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
    {
        // Handlers are added to any already there, so calling InitVideoAds twice with the same
        // handlers makes each one run twice per outcome.
        this.SuccessWhileVideoCachingEvent += successCache;
        this.FailWhileVideoCachingEvent += failCache;
        this.VideoWatchedWithSuccessEvent += watchSuccess;
        this.VideoWatchingCaneceledEvent += watchCancelled;
        this.FailWhileWathchingVideoEvent += watchFail;
    }

    public bool CanCached()
    {
        return this.cache;
    }

    public bool IsVideoCached()
    {
        return this.cache;
    }

    /// <summary>
    /// Implemented explicitly, as IsCached is also the ad provider's property.
    /// </summary>
    bool IVideoAds.IsCached(string placementId)
    {
        return this.cache;
    }

    /// <summary>
    /// An empty placement stands for the default one from the ids.
    /// </summary>
    public void Cache(string placementId)
    {
        if (string.IsNullOrEmpty(placementId))
        {
            placementId = this.videoPlacement;
        }
        // Clearing the flag first keeps IsCached false until ContentIsReady answers this request.
        this.cache = false;
        TapjoyBinding.RequestContent(placementId);
    }

    /// <summary>
    /// Shows the cached video; without one the video is cached again and the watching fails.
    /// </summary>
    public void ShowVideo(string placementId)
    {
        if (string.IsNullOrEmpty(placementId))
        {
            placementId = this.videoPlacement;
        }
        // Example: ShowVideo("") before ContentIsReady sends a fresh request for the default
        // placement and raises FailWhileWathchingVideoEvent at once. A call after ContentIsReady
        // shows the video.
        if (!this.cache)
        {
            this.Cache(placementId);
            this.OnFailWhileWathchingVideo();
            return;
        }
        // The flag is spent before showing, so a second ShowVideo during playback caches again and
        // fails rather than showing twice. isVideoDisplayed stays true until VideoDidComplete or
        // VideoDidClose.
        this.cache = false;
        this.isVideoDisplayed = true;
        TapjoyBinding.ShowContent(placementId);
    }

    /// <summary>
    /// Unity calls this on pause and on resume; ProviderMakePauseEvent is raised on resume only,
    /// when pause is false.
    /// </summary>
    public void OnApplicationPause(bool pause)
    {
        if ((!pause) && (this.providerMakePause != null))
        {
            this.providerMakePause();
        }
    }

    private void OnEndOfOfferWall(int points)
    {
        if (this.endOfOfferWall != null)
        {
            this.endOfOfferWall(points);
        }
    }

    private void OnFailWhileOfferWall()
    {
        if (this.failWhileOfferWall != null)
        {
            this.failWhileOfferWall();
        }
    }

    /// <summary>
    /// Opens the offer wall; its close reports the earned points through EndOfOfferWallEvent.
    /// </summary>
    public void ShowOfferWall()
    {
        QL.Log(" ShowOfferWall ");
        // Unlike the placement overload, this does not check IsProviderEnable. The flag stays set
        // until OffersDidClose or OffersDidFail.
        this.isOfferWallDisplayed = true;
        TapjoyBinding.ShowOffers();
    }

    public void InitOfferWall(AdActionInt success, AdAction fail)
    {
        // Handlers are added, not replaced.
        this.EndOfOfferWallEvent += success;
        this.FailWhileOfferWallEvent += fail;
    }

    /// <summary>
    /// Tapjoy has one offer wall, so the placement is not needed; a provider without keys fails.
    /// </summary>
    public void ShowOfferWall(string placementId)
    {
        if (!this.isProviderEnable)
        {
            this.OnFailWhileOfferWall();
            return;
        }
        this.ShowOfferWall();
    }
}
