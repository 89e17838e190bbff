/*
 * Control goes out through AppLovinBinding calls and comes back through the public callback
 * methods, such as InterestitalDidLoad, AdWasHidden, VideoAdDidLoad and VideoPlaybackEnd. Init is
 * given this object's name along with the key and points. Two flags carry the state between calls:
 * isCached tracks the interstitial, and isVideoAdCached tracks the video. cacheForCoin marks a
 * video request whose outcome must be reported to listeners. The IVideoAds members map every
 * placement onto the single video, and ShowAd refuses until IsProviderEnable has been set through
 * its setter.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// iOS AppLovin adapter on AppLovin's binding: interstitials, and rewarded videos whose reward
/// event carries the points amount.
/// </summary>
public class IOSAppLovinProvider : MonoBehaviour, IAdsProvider, IKillShowedAd, IVideoAds
{
	/// <summary>
	/// Initialize does not set this; only the property setter does. While it is false, ShowAd
	/// returns false.
	/// </summary>
	bool isProviderEnable = false;

	bool isAdShow = false;
	bool isBannerShow = false;

	/// <summary>
	/// This holds the last reward passed to listeners. A failed watch resets it to 0.
	/// </summary>
	int pointsForVideo = 0;

	/// <summary>
	/// Set by InterestitalDidLoad, and cleared by AdWasHidden and by a video watched with success.
	/// </summary>
	bool isCached = false;
	/// <summary>
	/// This flag ends the CacheVideoAds loop, gates ShowVideoForCoin, and is what
	/// IsCached(placementId), CanCached and IsVideoCached return.
	/// </summary>
	bool isVideoAdCached = false;

	/// <summary>
	/// This is a one-shot flag. The first video load or failure callback after CacheVideoForCoin
	/// clears it and reports the outcome.
	/// </summary>
	bool cacheForCoin = false;

	/// <summary>
	/// Set while a video is playing from ShowVideoForCoin; VideoPlaybackEnd clears it.
	/// </summary>
	bool videoForCoinShowed = false;

	#region IAdsProvider implementation
	
	AdAction falseBackFromBackgroundEvent;
	AdAction providerMakePauseEvent;
	AdAction adFailEvent;
	AdAction endOfAdEvent;
	AdAction endOfMoreGamesEvent;
	AdAction bannerHideEvent;
	AdAction bannerIsNotShownEvent;
	AdActionInt videoWatchedWithSuccessEvent;
	AdAction failWhileWathchingVideoEvent;
	AdAction failWhileVideoCachingEvent;
	AdAction successWhileVideoCachingEvent;
	AdAction videoWatchingCaneceledEvent;
	
	/// <summary>
	/// Delegate.Combine appends the handler, and Delegate.Remove drops its last occurrence. Remove
	/// yields null once the list is empty, so every On* raiser checks for null first.
	/// </summary>
	public event AdAction FalseBackFromBackgroundEvent
	{
		add
		{
			falseBackFromBackgroundEvent = (AdAction)Delegate.Combine(falseBackFromBackgroundEvent, value);
		}
		remove
		{
			falseBackFromBackgroundEvent = (AdAction)Delegate.Remove(falseBackFromBackgroundEvent, value);
		}
	}
	
	public event AdAction ProviderMakePauseEvent
	{
		add
		{
			providerMakePauseEvent = (AdAction)Delegate.Combine(providerMakePauseEvent, value);
		}
		remove
		{
			providerMakePauseEvent = (AdAction)Delegate.Remove(providerMakePauseEvent, value);
		}
	}
	
	public event AdAction AdFailEvent
	{
		add
		{
			adFailEvent = (AdAction)Delegate.Combine(adFailEvent, value);
		}
		remove
		{
			adFailEvent = (AdAction)Delegate.Remove(adFailEvent, value);
		}
	}
	
	public event AdAction EndOfAdEvent
	{
		add
		{
			endOfAdEvent = (AdAction)Delegate.Combine(endOfAdEvent, value);
		}
		remove
		{
			endOfAdEvent = (AdAction)Delegate.Remove(endOfAdEvent, value);
		}
	}
	
	public event AdAction EndOfMoreGamesEvent
	{
		add
		{
			endOfMoreGamesEvent = (AdAction)Delegate.Combine(endOfMoreGamesEvent, value);
		}
		remove
		{
			endOfMoreGamesEvent = (AdAction)Delegate.Remove(endOfMoreGamesEvent, value);
		}
	}
	
	public event AdAction BannerHideEvent
	{
		add
		{
			bannerHideEvent = (AdAction)Delegate.Combine(bannerHideEvent, value);
		}
		remove
		{
			bannerHideEvent = (AdAction)Delegate.Remove(bannerHideEvent, value);
		}
	}
	
	public event AdAction BannerIsNotShownEvent
	{
		add
		{
			bannerIsNotShownEvent = (AdAction)Delegate.Combine(bannerIsNotShownEvent, value);
		}
		remove
		{
			bannerIsNotShownEvent = (AdAction)Delegate.Remove(bannerIsNotShownEvent, value);
		}
	}

	/// <summary>
	/// The int passed to subscribers is the reward parsed from VideoPlaybackEnd's text.
	/// </summary>
	public event AdActionInt VideoWatchedWithSuccessEvent
	{
		add
		{
			videoWatchedWithSuccessEvent = (AdActionInt)Delegate.Combine(videoWatchedWithSuccessEvent, value);
		}
		remove
		{
			videoWatchedWithSuccessEvent = (AdActionInt)Delegate.Remove(videoWatchedWithSuccessEvent, value);
		}
	}
	
	public event AdAction FailWhileWathchingVideoEvent
	{
		add
		{
			failWhileWathchingVideoEvent = (AdAction)Delegate.Combine(failWhileWathchingVideoEvent, value);
		}
		remove
		{
			failWhileWathchingVideoEvent = (AdAction)Delegate.Remove(failWhileWathchingVideoEvent, value);
		}
	}
	
	public event AdAction FailWhileVideoCachingEvent
	{
		add
		{
			failWhileVideoCachingEvent = (AdAction)Delegate.Combine(failWhileVideoCachingEvent, value);
		}
		remove
		{
			failWhileVideoCachingEvent = (AdAction)Delegate.Remove(failWhileVideoCachingEvent, value);
		}
	}
	
	public event AdAction SuccessWhileVideoCachingEvent
	{
		add
		{
			successWhileVideoCachingEvent = (AdAction)Delegate.Combine(successWhileVideoCachingEvent, value);
		}
		remove
		{
			successWhileVideoCachingEvent = (AdAction)Delegate.Remove(successWhileVideoCachingEvent, value);
		}
	}
	
	public event AdAction VideoWatchingCaneceledEvent
	{
		add
		{
			videoWatchingCaneceledEvent = (AdAction)Delegate.Combine(videoWatchingCaneceledEvent, value);
		}
		remove
		{
			videoWatchingCaneceledEvent = (AdAction)Delegate.Remove(videoWatchingCaneceledEvent, value);
		}
	}
	
	#endregion
	
	#region event handlers
	
	void OnFalseBackFromBackground()
	{
		if (falseBackFromBackgroundEvent != null)
			falseBackFromBackgroundEvent();
	}
	
	void OnAdFail()
	{
		if (adFailEvent != null)
			adFailEvent();
	}
	
	void OnEndOfAd()
	{
		if (endOfAdEvent != null)
			endOfAdEvent();
	}
	
	void OnEndOfMoreGames()
	{
		if (endOfMoreGamesEvent != null)
			endOfMoreGamesEvent();
	}
	
	void OnBannerHide()
	{
		if (bannerHideEvent != null)
			bannerHideEvent();
	}
	
	void OnBannerNotShown()
	{
		if (bannerIsNotShownEvent != null)
			bannerIsNotShownEvent();
	}
	
	#endregion
	
	#region IAdsProvider implementation
	
	public void AdWasDisplayed(string text)
	{
	}

	public void AdWasHidden(string text)
	{
		// Both flags are cleared before EndOfAdEvent runs. A listener that calls ShowAd therefore
		// finds nothing cached, and a new CacheInterstitial request is sent.
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}

	public void AdWasClicked(string text)
	{
	}

	/// <summary>
	/// The callbacks take the text argument and ignore it, except VideoPlaybackEnd's reward.
	/// </summary>
	public void AdDidFail(string text)
	{
		// isAdShow and isCached are left unchanged; only the listeners are told.
		OnAdFail();
	}

	public void BannerDidLoad(string text)
	{
	}

	public void InterestitalDidLoad(string text)
	{
		// This is the only place the interstitial becomes showable. ShowAd proceeds only after
		// this callback.
		isCached = true;
	}
	
	public void AdDidLoad(string text)
	{
	}

	/// <summary>
	/// Only a caching asked for by CacheVideoForCoin reports through the caching events.
	/// </summary>
	public void VideoAdDidFail(string text)
	{
		// Clearing the flag keeps any running CacheVideoAds loop going, so it asks again after its
		// 120-second wait.
		isVideoAdCached = false;
		if (cacheForCoin)
		{
			// The flag is cleared before the listeners run. A listener that calls
			// CacheVideoForCoin again sets it anew and gets its own report.
			cacheForCoin = false;
			OnFailWhileVideoCaching();
		}
	}

	public void VideoAdDidLoad(string text)
	{
		isVideoAdCached = true;
		if (cacheForCoin)
		{
			cacheForCoin = false;
			OnSuccessWhileVideoCaching();
		}
	}

	public void VideoPlaybackBegin(string text)
	{
	}

	/// <summary>
	/// The text is the reward of a video watched to its end, empty for a video closed before.
	/// </summary>
	public void VideoPlaybackEnd(string text)
	{
		// Both flags are cleared, so ShowVideoForCoin fails until a new video loads.
		videoForCoinShowed = false;
		isVideoAdCached = false;
		// Text "25" raises VideoWatchedWithSuccessEvent with 25, and "" raises the cancel event.
		// Non-numeric text such as "abc" makes int.Parse throw FormatException.
		if (text == "")
			OnVideoWatchingCaneceled();
		else
			OnVideoWatchedWithSuccess(int.Parse(text));
	}
	
	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	/// <summary>
	/// ids: the provider's name, then name/value pairs: "key", K and "points", N (the reward of a
	/// watched video, which AppLovin's binding is given).
	/// </summary>
	public void Initialize(string[] ids)
	{
		// key and points default to "" and 0 when their names are missing. Names match in any
		// case, and a later pair with the same name overwrites an earlier one.
		string key = "";
		int points = 0;
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i].ToLower().Equals("key"))
				key = ids[i + 1];
			if (ids[i].ToLower().Equals("points"))
				points = int.Parse(ids[i + 1]);
		}
		AppLovinBinding.Init(gameObject.name, key, points);
		// The first interstitial is requested right away, so InterestitalDidLoad can set isCached
		// before the first ShowAd.
		AppLovinBinding.CacheInterstitial();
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

	public bool IsCached
	{
		get
		{
			return isCached;
		}
	}

	public bool IsAdShowed
	{
		get
		{
			return isAdShow;
		}
	}

	public bool IsBannerShowed
	{
		get
		{
			return isBannerShow;
		}
	}

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// An interstitial is shown once AppLovin has loaded one; until then a new one is asked for and
	/// the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			// Each ShowAd made before a load sends another cache request.
			AppLovinBinding.CacheInterstitial();
			return false;
		}
		AppLovinBinding.ShowInterstitial();
		// This stays true until AdWasHidden, so KillShowedAd can hide the interstitial meanwhile.
		isAdShow = true;
		return true;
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

	#endregion

	#region IVideoAds implementation

	public void CacheVideoAd()
	{
		// Each call starts a separate coroutine. Two calls made before a load run two loops, each
		// asking every 120 seconds.
		StartCoroutine(CacheVideoAds());
	}

	/// <summary>
	/// Asks AppLovin for a video every 120 seconds until VideoAdDidLoad marks one cached.
	/// </summary>
	IEnumerator CacheVideoAds()
	{
		while(!isVideoAdCached)
		{
			AppLovinBinding.CacheVideo();
			yield return new WaitForSeconds(120f);
		}
	}

	/// <summary>
	/// Each call subscribes all five handlers again, so calling it twice makes every callback fire
	/// twice. A null handler leaves its list unchanged.
	/// </summary>
	public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
	{
		SuccessWhileVideoCachingEvent += successCache;
		FailWhileVideoCachingEvent += failCache;
		VideoWatchedWithSuccessEvent += watchSuccess;
		VideoWatchingCaneceledEvent += watchCancelled;
		FailWhileWathchingVideoEvent += watchFail;
	}

	/// <summary>
	/// AppLovin has no placements: every placement is its one video.
	/// </summary>
	bool IVideoAds.IsCached(string placementId)
	{
		return isVideoAdCached;
	}

	public void Cache(string placementId)
	{
		CacheVideoForCoin();
	}

	public void ShowVideo(string placementId)
	{
		ShowVideoForCoin();
	}

	public bool CanCached()
	{
		return isVideoAdCached;
	}

	public bool IsVideoCached()
	{
		return isVideoAdCached;
	}

	#endregion
	
	/// <summary>
	/// Closes a shown interstitial; AppLovin answers through AdWasHidden.
	/// </summary>
	public void KillShowedAd()
	{
		// HideInterstitial is called only while isAdShow is set; otherwise nothing happens.
		if (isAdShow)
			AppLovinBinding.HideInterstitial();
	}

	void OnVideoWatchedWithSuccess(int points)
	{
        // The interstitial's flag is cleared too, so the next ShowAd requests a fresh interstitial
        // before showing one.
        isCached = false;
		pointsForVideo = points;
		if (videoWatchedWithSuccessEvent != null)
			videoWatchedWithSuccessEvent(points);
	}
	
	void OnFailWhileWathchingVideo()
	{
		pointsForVideo = 0;
		if (failWhileWathchingVideoEvent != null)
			failWhileWathchingVideoEvent();
	}
	
	void OnVideoWatchingCaneceled()
	{
		if (videoWatchingCaneceledEvent != null)
			videoWatchingCaneceledEvent();
	}
	
	void OnFailWhileVideoCaching()
	{
		if (failWhileVideoCachingEvent != null)
			failWhileVideoCachingEvent();
	}
	
	void OnSuccessWhileVideoCaching()
	{
		if (successWhileVideoCachingEvent != null)
			successWhileVideoCachingEvent();
	}

	/// <summary>
	/// Records the request, so the load or failure is reported, and loads a video.
	/// </summary>
	public void CacheVideoForCoin()
	{
		// The flag is set before the request, so the load or fail callback finds it. If a video is
		// already cached, the coroutine asks for nothing, and the flag waits for the next load or
		// failure callback.
		cacheForCoin = true;
		CacheVideoAd();
	}
	
	/// <summary>
	/// Show video; without a cached one the watching fails.
	/// </summary>
	public void ShowVideoForCoin()
	{
		// With no cached video, FailWhileWathchingVideoEvent is raised and pointsForVideo is reset
		// to 0 at once, without calling AppLovin.
		if (!isVideoAdCached)
		{
			OnFailWhileWathchingVideo();
			return;
		}
		videoForCoinShowed = true;
		AppLovinBinding.ShowVideo();
	}
}
