using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// iOS AppLovin adapter; besides the shared ad events it raises rewarded-video events, and the
/// reward event carries the points amount.
/// </summary>
public class IOSAppLovinProvider : MonoBehaviour, IAdsProvider, IKillShowedAd, IVideoAds
{
	bool isProviderEnable = false;

	bool isAdShow = false;
	bool isBannerShow = false;

	int pointsForVideo = 0;

	bool isCached = false;
	bool isVideoAdCached = false;

	bool cacheForCoin = false;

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
	/// Explicit add/remove store the listeners in private fields so the On* methods can invoke
	/// them; the same pattern repeats for every event below.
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
	}

	public void AdWasClicked(string text)
	{
	}

	/// <summary>
	/// Only failure is forwarded to listeners here; the other callbacks in this group take the text
	/// argument and ignore it.
	/// </summary>
	public void AdDidFail(string text)
	{
		OnAdFail();
	}

	public void BannerDidLoad(string text)
	{
	}

	public void InterestitalDidLoad(string text)
	{
	}
	
	public void AdDidLoad(string text)
	{
	}

	public void VideoAdDidFail(string text)
	{
	}

	public void VideoAdDidLoad(string text)
	{
	}

	public void VideoPlaybackBegin(string text)
	{
	}

	public void VideoPlaybackEnd(string text)
	{
	}
	
	public void Initialize(Transform parent, string[] ids)
	{
	}

	public void Initialize(string[] ids)
	{
	}
	
	public bool IsProviderEnable
	{
		set
		{
			isProviderEnable = value;
		}
	}

	#endregion

	#region IVideoAds implementation

	/// <summary>
	/// Each call starts another coroutine, so repeated calls can leave several running at once.
	/// </summary>
	public void CacheVideoAd()
	{
		StartCoroutine(CacheVideoAds());
	}

	/// <summary>
	/// The flag is set before the wait, so the loop normally runs once and ends after 120 seconds
	/// unless isVideoAdCached is cleared during that wait.
	/// </summary>
	IEnumerator CacheVideoAds()
	{
		while(!isVideoAdCached)
		{
			isVideoAdCached = true;
			yield return new WaitForSeconds(120f);
		}
	}

	#endregion
	
	public void KillShowedAd()
	{
	}

	/// <summary>
	/// isCached is cleared and the points are stored before listeners run, so a handler that reads
	/// this provider already sees the consumed state.
	/// </summary>
	void OnVideoWatchedWithSuccess(int points)
	{
        isCached = false;
		pointsForVideo = points;
		if (videoWatchedWithSuccessEvent != null)
			videoWatchedWithSuccessEvent(points);
	}
	
	/// <summary>
	/// Points are reset to 0 before listeners run, so a failed view never keeps the reward of an
	/// earlier success.
	/// </summary>
	void OnFailWhileWathchingVideo()
	{
		pointsForVideo = 0;
		if (failWhileWathchingVideoEvent != null)
			failWhileWathchingVideoEvent();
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
	/// Only records the request; nothing is loaded here.
	/// </summary>
	public void CacheVideoForCoin()
	{
		cacheForCoin = true;
	}
	
	/// <summary>
	/// Show video
	/// </summary>
	public void ShowVideoForCoin()
	{
		// Only marks the video as shown; this method plays nothing.
		videoForCoinShowed = true;
	}
}
