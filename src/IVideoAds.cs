using UnityEngine;

public interface IVideoAds
{
    //event fired when user successfully watched the video

    event AdActionInt VideoWatchedWithSuccessEvent;
    event AdAction FailWhileWathchingVideoEvent;
    event AdAction VideoWatchingCaneceledEvent;

    event AdAction FailWhileVideoCachingEvent;
    event AdAction SuccessWhileVideoCachingEvent;

    //return true if there is video ready for show
    bool CanCached();
    /// <summary>
    /// Check before ShowVideoForCoin; caching started by CacheVideoForCoin reports through the two
    /// caching events above.
    /// </summary>
    bool IsVideoCached();
    //cache video in background
    void CacheVideoForCoin();

    // show cached video
    void ShowVideoForCoin();

    /// <summary>
    /// The callbacks for caching and watching, and the calls by placement.
    /// </summary>
    void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail);
    bool IsCached(string placementId);
    void ShowVideo(string placementId);
    void Cache(string placementId);
}
