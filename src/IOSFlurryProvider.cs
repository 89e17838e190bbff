using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

/// <summary>
/// Flurry adapter that serves ads and rewarded video and also logs analytics events.
/// </summary>
public class IOSFlurryProvider : MonoBehaviour, IAdsProvider, IVideoAds
{
	private bool isProviderEnable;

	private bool showVideo;

	private string videoSpace;

	private static Action<P31Error> videoCachedEvent;

	private static Action<string, float> videoPlayerFinishedEvent;

	private static Action<string> dataLoadSuccessEvent;

	private static Action<string> dataLoadFailedEvent;

	private static Action<string> clickedEvent;

	/// <summary>
	/// Set by the static finish callback, so the close that follows tells a watched video from one
	/// closed early.
	/// </summary>
	private static bool videoWatched;

	/// <summary>
	/// The reward of a watched video, from the ids.
	/// </summary>
	private int pointsForVideo;

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction ProviderMakePauseEvent;

	public event AdAction AdFailEvent;

	public event AdAction EndOfAdEvent;

	public event AdAction EndOfMoreGamesEvent;

	public event AdAction BannerHideEvent;

	public event AdAction BannerIsNotShownEvent;

	public event AdActionInt VideoWatchedWithSuccessEvent;

	public event AdAction FailWhileWathchingVideoEvent;

	public event AdAction VideoWatchingCaneceledEvent;

	public event AdAction FailWhileVideoCachingEvent;

	public event AdAction SuccessWhileVideoCachingEvent;

	public void LogEvent(string eventName)
	{
		FlurryBinding.logEvent(eventName);
	}

	public void LogEvent(string eventName, Dictionary<string, string> parameters)
	{
		FlurryBinding.logEvent(eventName, parameters);
	}

	public void InitNormal(Transform parent, string[] ids)
	{
	}

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs: "key" gives the API key, "space" the
	/// ad space of the video, "points" the reward of a watched video. The session opens and the
	/// video's ad is fetched at once.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string apiKey = "";
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i] == "key")
				apiKey = ids[i + 1];
			if (ids[i] == "space")
				videoSpace = ids[i + 1];
			if (ids[i] == "points")
				pointsForVideo = int.Parse(ids[i + 1]);
		}

		videoCachedEvent = videoCachedForSpace;
		videoPlayerFinishedEvent = videoPlayerFinishedPlaying;
		dataLoadSuccessEvent = dataLoadSuccessForSpace;
		dataLoadFailedEvent = dataLoadFailedForSpace;
		clickedEvent = clickedPlayingVideoAd;
		FlurryBinding.videoCachedEvent += videoCachedEvent;
		FlurryBinding.videoPlayerFinishedEvent += videoPlayerFinishedEvent;
		FlurryBinding.dataLoadSuccessEvent += dataLoadSuccessEvent;
		FlurryBinding.dataLoadFailedEvent += dataLoadFailedEvent;
		FlurryBinding.clickedEvent += clickedEvent;
		FlurryBinding.mraidCloseButtonTappedEvent += mraidCloseButtonTapped;

		FlurryBinding.startSession(apiKey);
		FlurryBinding.fetchAdForSpace(videoSpace);
	}

	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
		}
	}

	/// <summary>
	/// Flurry serves the rewarded video here: no interstitial, banner or more games.
	/// </summary>
	public bool IsCached
	{
		get
		{
			return false;
		}
	}

	public bool IsAdShowed
	{
		get
		{
			return showVideo;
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
		return new AdType[0];
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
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
		if (VideoWatchingCaneceledEvent != null)
			VideoWatchingCaneceledEvent();
	}

	private void OnVideoWatchedWithSuccess(int points)
	{
		if (VideoWatchedWithSuccessEvent != null)
			VideoWatchedWithSuccessEvent(points);
	}

	private void OnFailWhileWathchingVideo()
	{
		if (FailWhileWathchingVideoEvent != null)
			FailWhileWathchingVideoEvent();
	}

	private void OnFailWhileVideoCaching()
	{
		if (FailWhileVideoCachingEvent != null)
			FailWhileVideoCachingEvent();
	}

	private void OnSuccessWhileVideoCaching()
	{
		if (SuccessWhileVideoCachingEvent != null)
			SuccessWhileVideoCachingEvent();
	}

	public void CacheVideoForCoin()
	{
		Cache(videoSpace);
	}

	public void ShowVideoForCoin()
	{
		ShowVideo(videoSpace);
	}

	public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
	{
		SuccessWhileVideoCachingEvent += successCache;
		FailWhileVideoCachingEvent += failCache;
		VideoWatchedWithSuccessEvent += watchSuccess;
		VideoWatchingCaneceledEvent += watchCancelled;
		FailWhileWathchingVideoEvent += watchFail;
	}

	/// <summary>
	/// An empty placement is the video's own space from the ids.
	/// </summary>
	private string SpaceOf(string placementId)
	{
		return string.IsNullOrEmpty(placementId) ? videoSpace : placementId;
	}

	public bool CanCached()
	{
		return IsVideoCached();
	}

	public bool IsVideoCached()
	{
		return FlurryBinding.isAdAvailableForSpace(videoSpace);
	}

	bool IVideoAds.IsCached(string placementId)
	{
		return FlurryBinding.isAdAvailableForSpace(SpaceOf(placementId));
	}

	/// <summary>
	/// The answer comes through dataLoadSuccessForSpace or dataLoadFailedForSpace.
	/// </summary>
	public void Cache(string placementId)
	{
		FlurryBinding.fetchAdForSpace(SpaceOf(placementId));
	}

	/// <summary>
	/// Shows the fetched video; without one the ad is fetched again and the watching fails.
	/// </summary>
	public void ShowVideo(string placementId)
	{
		string space = SpaceOf(placementId);
		if (!FlurryBinding.isAdAvailableForSpace(space))
		{
			FlurryBinding.fetchAdForSpace(space);
			OnFailWhileWathchingVideo();
			return;
		}
		showVideo = true;
		videoWatched = false;
		FlurryBinding.displayAdForSpace(space);
	}

	private static void videoCachedForSpace(P31Error error)
	{
	}

	private static void videoPlayerFinishedPlaying(string adSpace, float lengthPlayed)
	{
		videoWatched = true;
	}

	private void dataLoadSuccessForSpace(string space)
	{
		OnSuccessWhileVideoCaching();
	}

	private void dataLoadFailedForSpace(string space)
	{
		OnFailWhileVideoCaching();
	}

	private static void clickedPlayingVideoAd(string space)
	{
	}

	private static void videoPlayerDidStart(string space)
	{
	}

	private static void videoPlayerDidDisappear(string space)
	{
	}

	/// <summary>
	/// The name matches the MRAID close action, which fires when the close button of a rich-media
	/// ad is tapped.
	/// </summary>
	private void mraidCloseButtonTapped(string space)
	{
		if (!showVideo)
			return;
		showVideo = false;
		if (videoWatched)
			OnVideoWatchedWithSuccess(pointsForVideo);
		else
			OnVideoWatchingCaneceled();
	}
}
