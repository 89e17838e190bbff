/*
 * Starts Vungle with the app id from ids and tracks its callbacks with flags. isAdShow runs from
 * AdWasDisplayed until AdWasHidden or the end of playback; isVideoAdCached marks a loaded video
 * and isCached a loaded ad. Video results go out through the IVideoAds events: VideoPlaybackEnd
 * reads isAdShow to choose between success with one point and failure, so the display callback has
 * to come before it. The IAdsProvider show calls all return false. Only the ad-level callbacks
 * raise EndOfAdEvent and AdFailEvent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class IOSVungleProvider : MonoBehaviour, IAdsProvider, IKillShowedAd, IVideoAds
{
    private bool isProviderEnable;
    /// <summary>
    /// Set by AdWasDisplayed; cleared by AdWasHidden and by ReportVideoResult.
    /// </summary>
    private bool isAdShow;
    private bool isBannerShow;
    private int pointsForVideo;
    /// <summary>
    /// isCached follows AdDidLoad and BannerDidLoad. isVideoAdCached follows VideoAdDidLoad and is
    /// cleared by VideoAdDidFail, VideoPlaybackBegin and AdWasDisplayed. Only isVideoAdCached gates
    /// ShowVideo.
    /// </summary>
    private bool isCached;
    private bool isVideoAdCached;
    private bool cacheForCoin;
    private bool videoForCoinShowed;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction bannerHide;
    private AdAction endOfMoreGames;
    private AdAction bannerIsNotShown;
    private AdAction falseBackFromBackground;
    private AdActionInt videoWatchedWithSuccess;
    private AdAction failWhileVideoCaching;
    private AdAction successWhileVideoCaching;
    private AdAction failWhileWathchingVideo;
    private AdAction videoWatchingCaneceled;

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

    /// <summary>
    /// Displaying spends both loaded flags, so a new video must load before ShowVideo plays again.
    /// </summary>
    public void AdWasDisplayed(string text)
    {
        this.isAdShow = true;
        this.isCached = false;
        this.isVideoAdCached = false;
    }

    /// <summary>
    /// Text "1" ends the ad; any other text only clears the flags. If this arrives before
    /// VideoPlaybackEnd, isAdShow is already false and that playback is reported as a failure.
    /// </summary>
    public void AdWasHidden(string text)
    {
        this.isAdShow = false;
        this.isBannerShow = false;
        QL.Log(string.Concat("adIsVideoWatchedSuccessful ", text, " "));
        if (string.Equals(text, "1"))
        {
            this.OnEndOfAd();
        }
    }

    public void AdWasClicked(string text)
    {
    }

    /// <summary>
    /// Only AdFailEvent is raised here; video failures go through ReportVideoResult or ShowVideo.
    /// </summary>
    public void AdDidFail(string text)
    {
        QL.Log(string.Concat("AdDidFail ", text, " "));
        this.OnAdFail();
    }

    public void BannerDidLoad(string text)
    {
        QL.Log(" BannerDidLoad ");
        this.isCached = true;
    }

    public void InterestitalDidLoad(string text)
    {
    }

    public void AdDidLoad(string text)
    {
        QL.Log(string.Concat("AdDidLoad ", text, " "));
        this.isCached = true;
    }

    public void VideoAdDidFail(string text)
    {
        this.isVideoAdCached = false;
        QL.Log(string.Concat("VideoAdDidFail ", text, " "));
    }

    public void VideoAdDidLoad(string text)
    {
        this.isVideoAdCached = true;
        QL.Log(string.Concat("VideoAdDidLoad ", text, " "));
    }

    /// <summary>
    /// The start of playback spends the loaded video.
    /// </summary>
    public void VideoPlaybackBegin(string text)
    {
        this.isVideoAdCached = false;
        QL.Log(string.Concat("VideoPlaybackBegin ", text, " "));
    }

    /// <summary>
    /// The reward decision happens in ReportVideoResult, which reads isAdShow; AdWasDisplayed must
    /// have run before this for a success to count.
    /// </summary>
    public void VideoPlaybackEnd(string text)
    {
        QL.Log(string.Concat("VideoPlaybackEnd ", text, " "));
        this.ReportVideoResult();
    }

    public void Initialize(Transform parent, string[] ids)
    {
        this.Initialize(ids);
    }

    /// <summary>
    /// ids: the provider's name, then name/value pairs: "appId", A. The app's video is cached
    /// straight away.
    /// </summary>
    public void Initialize(string[] ids)
    {
        string appId = "";
        // Only an "appId" key, in any case, is read from the pairs after index 0. For {"Vungle",
        // "appId", "A"} appId becomes A, and other keys are skipped.
        for (int i = 1; i + 1 < ids.Length; i += 2)
        {
            if (ids[i].ToLower().Equals("appid"))
            {
                appId = ids[i + 1];
            }
        }
        // Start receives this object's name along with the app id.
        VungleBinding.Start(this.gameObject.name, appId);
        this.CacheVideoAd();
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

    /// <summary>
    /// Vungle serves rewarded videos only: no interstitial, banner or more games.
    /// </summary>
    public AdType[] GetAdTypes()
    {
        return new AdType[0];
    }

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

    public void CacheVideoAd()
    {
        VungleBinding.CacheVideo();
    }

    /// <summary>
    /// Raises BannerHideEvent only while a banner is flagged as shown, and leaves the flag itself
    /// unchanged.
    /// </summary>
    public void KillShowedAd()
    {
        if (this.isBannerShow)
        {
            this.OnBannerHide();
        }
    }

    private void OnVideoWatchingCaneceled()
    {
        if (this.videoWatchingCaneceled != null)
        {
            this.videoWatchingCaneceled();
        }
    }

    private void OnVideoWatchedWithSuccess(int points)
    {
        if (this.videoWatchedWithSuccess != null)
        {
            this.videoWatchedWithSuccess(points);
        }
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

    public void CacheVideoForCoin()
    {
        this.CacheVideoAd();
    }

    /// <summary>
    /// Plays without checking isVideoAdCached; ShowVideo is the checked entry point.
    /// </summary>
    public void ShowVideoForCoin()
    {
        VungleBinding.PlayAd();
    }

    public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
    {
        // Handlers are added to any already there, so repeated calls make each run more than once.
        this.SuccessWhileVideoCachingEvent += successCache;
        this.FailWhileVideoCachingEvent += failCache;
        this.VideoWatchedWithSuccessEvent += watchSuccess;
        this.VideoWatchingCaneceledEvent += watchCancelled;
        this.FailWhileWathchingVideoEvent += watchFail;
    }

    public bool CanCached()
    {
        return this.isVideoAdCached;
    }

    public bool IsVideoCached()
    {
        return this.isVideoAdCached;
    }

    /// <summary>
    /// Vungle plays the app's video, so the placement is not needed here and below. Implemented
    /// explicitly, as IsCached is also the ad provider's property.
    /// </summary>
    bool IVideoAds.IsCached(string placementId)
    {
        return this.isVideoAdCached;
    }

    /// <summary>
    /// placementId is ignored; every call requests the app's one video.
    /// </summary>
    public void Cache(string placementId)
    {
        this.CacheVideoForCoin();
    }

    /// <summary>
    /// Plays the cached video; without one the video is cached again and the watching fails.
    /// </summary>
    public void ShowVideo(string placementId)
    {
        // Example: with no VideoAdDidLoad yet, ShowVideo requests caching and raises
        // FailWhileWathchingVideoEvent right away.
        if (!this.isVideoAdCached)
        {
            this.CacheVideoAd();
            this.OnFailWhileWathchingVideo();
            return;
        }
        this.ShowVideoForCoin();
    }

    /// <summary>
    /// Example: AdWasDisplayed followed by VideoPlaybackEnd reports success with 1 point, while
    /// VideoPlaybackEnd alone reports failure. Clearing isAdShow afterwards makes a repeated end a
    /// failure rather than a second reward.
    /// </summary>
    private void ReportVideoResult()
    {
        if (this.isAdShow)
        {
            this.OnVideoWatchedWithSuccess(int.Parse("1"));
        }
        else
        {
            this.OnFailWhileWathchingVideo();
        }
        this.isAdShow = false;
    }

    private void HandleRequest(Dictionary<string, object> dict)
    {
    }
}
