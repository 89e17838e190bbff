using UnityEngine;

/// <summary>
/// Adapter exposing the Everyplay ad service through both IAdsProvider and IVideoAds, so callers
/// can treat it as an interstitial source and a rewarded-video source.
/// </summary>
public class IOSEveryplayAdsProvider : MonoBehaviour, IAdsProvider, IVideoAds
{
	private bool isProviderEnable;

	private bool isAdShow;

	private bool isCached;

	private bool isVideoDisplayed;

	/// <summary>
	/// The points of a watched video, from the ids.
	/// </summary>
	private int points;

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction ProviderMakePauseEvent;

	public event AdAction AdFailEvent;

	public event AdAction EndOfAdEvent;

	public event AdAction EndOfMoreGamesEvent;

	public event AdAction BannerHideEvent;

	public event AdAction BannerIsNotShownEvent;

	public event AdActionInt VideoWatchedWithSuccessEvent;

	public event AdAction FailWhileWathchingVideoEvent;

	public event AdAction FailWhileVideoCachingEvent;

	public event AdAction SuccessWhileVideoCachingEvent;

	public event AdAction VideoWatchingCaneceledEvent;

	private void OnAdFail()
	{
		if (AdFailEvent != null)
			AdFailEvent();
	}

	private void OnEndOfAd()
	{
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	private void OnBannerHide()
	{
		if (BannerHideEvent != null)
			BannerHideEvent();
	}

	private void OnBannerNotShown()
	{
		if (BannerIsNotShownEvent != null)
			BannerIsNotShownEvent();
	}

	private void OnFalseBackFromBackground()
	{
		if (FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}

	/// <summary>
	/// The ad on screen has closed; a fullscreen ad ends here.
	/// </summary>
	private void EndOfImpact()
	{
		isVideoDisplayed = false;
		if (isAdShow)
		{
			isAdShow = false;
			OnEndOfAd();
		}
	}

	/// <summary>
	/// Receives the reward key and a skipped flag, so a skipped video can be told apart from a
	/// finished one. Only a rewarded video answers here; a fullscreen ad gives no reward.
	/// </summary>
	private void OnVideoCompleted(string rewardItemKey, bool skipped)
	{
		if (!isVideoDisplayed)
			return;
		if (skipped)
			OnVideoWatchingCaneceled();
		else
			OnVideoWatchedWithSuccess(points);
	}

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	/// <summary>
	/// ids: the provider's name, then name/value pairs: "key", K and "points", N.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string key = "";
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i].ToLower().Equals("key"))
				key = ids[i + 1];
			if (ids[i].ToLower().Equals("points"))
				points = int.Parse(ids[i + 1]);
		}
		EveryplayAdsBinding.OnVideoCompleted = OnVideoCompleted;
		EveryplayAdsBinding.OnEndOfImpact = EndOfImpact;
		EveryplayAdsBinding.Init(key);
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
			return false;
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
	/// Everyplay loads its ads itself, so an ad is shown when it has one and otherwise not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		isCached = EveryplayAdsBinding.IsAdReady();
		if (!isCached)
			return false;
		isCached = false;
		isAdShow = true;
		EveryplayAdsBinding.ShowAd("");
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

	public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
	{
		SuccessWhileVideoCachingEvent += successCache;
		FailWhileVideoCachingEvent += failCache;
		VideoWatchedWithSuccessEvent += watchSuccess;
		VideoWatchingCaneceledEvent += watchCancelled;
		FailWhileWathchingVideoEvent += watchFail;
	}

	bool IVideoAds.IsCached(string placementId)
	{
		return EveryplayAdsBinding.IsAdReady();
	}

	/// <summary>
	/// Everyplay loads its ads itself; this tells whether it has one.
	/// </summary>
	public void Cache(string placementId)
	{
		isCached = EveryplayAdsBinding.IsAdReady();
		if (isCached)
			OnSuccessWhileVideoCaching();
		else
			OnFailWhileVideoCaching();
	}

	/// <summary>
	/// The placement is the reward item the video is for; without an ad the watching fails.
	/// </summary>
	public void ShowVideo(string placementId)
	{
		if (!EveryplayAdsBinding.IsAdReady())
		{
			OnFailWhileWathchingVideo();
			return;
		}
		isCached = false;
		isVideoDisplayed = true;
		EveryplayAdsBinding.ShowAd(placementId);
	}

	public bool CanCached()
	{
		return EveryplayAdsBinding.IsAdReady();
	}

	public bool IsVideoCached()
	{
		return EveryplayAdsBinding.IsAdReady();
	}

	public void CacheVideoForCoin()
	{
		Cache("");
	}

	public void ShowVideoForCoin()
	{
		ShowVideo("");
	}
}
