using UnityEngine;
using System.Collections;

/// <summary>
/// Rewarded video provider for iOS on AdColony's binding: the video of its zone, with the zone's
/// currency reward where the ids give one.
/// </summary>
public class IOSAdColony : MonoBehaviour, IAdsProvider, IVideoAds
{
	#region Events
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	
	// IAdsProvider events
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
	
	// IVideoAds events
	public event AdActionInt VideoWatchedWithSuccessEvent;
	public event AdAction FailWhileWathchingVideoEvent;
	public event AdAction VideoWatchingCaneceledEvent;
	public event AdAction FailWhileVideoCachingEvent;
	public event AdAction SuccessWhileVideoCachingEvent;
	#endregion
	
	private bool isProviderEnable;
	
	private string mainZoneId;
	
	private bool useCurrency;
	
	/// <summary>
	/// Set when the SDK tells a video could not be shown; the fail checker reports it.
	/// </summary>
	private bool isAdFailed;
	
	private void OnAdFail(){
		if( AdFailEvent != null )
			AdFailEvent();
	}
	
	private void OnEndOfAd()
	{
		if(EndOfAdEvent != null)
			EndOfAdEvent();
	}
	
	private void OnEndOfMoreGames()
	{
		if(EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	private void OnBannerHide()
	{
		if(BannerHideEvent != null)
			BannerHideEvent();
	}
	
	private void OnBannerNotShown()
	{
		if(BannerIsNotShownEvent != null)
			BannerIsNotShownEvent();
	}

	private void OnFalseBackFromBackground()
	{
		if(FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}
	
	#region IAdsProvider implementation
	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}
	
	/// <summary>
	/// ids: the provider's name, then name/value pairs: "appId", A, "zone", Z and, for a zone that
	/// rewards with a currency, "currency", NAME, "points", N. The fail checker coroutine is
	/// started too, so a GameObject must be active for it to run.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string appId = "";
		string currencyName = "";
		int points = 0;
		for(int i = 1; i + 1 < ids.Length; i += 2)
		{
			if(ids[i].ToLower().Equals("appid"))
				appId = ids[i+1];
			if(ids[i].ToLower().Equals("zone"))
				mainZoneId = ids[i+1];
			if(ids[i].ToLower().Equals("currency"))
				currencyName = ids[i+1];
			if(ids[i].ToLower().Equals("points"))
				points = int.Parse(ids[i+1]);
		}
		useCurrency = currencyName != "";
		
		AdColonyBinding.OnVideoFinished = VideoFinished;
		AdColonyBinding.OnV4VCResult = VideoFinished;
		AdColonyBinding.Configure(appId, mainZoneId, currencyName, points);
		StartCoroutine(OnAdFailActionChecker());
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
	/// AdColony shows videos only: no interstitial, banner or more games.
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
			return false;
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
	#endregion

	/// <summary>
	/// Reports, on the main loop, a video the SDK could not show.
	/// </summary>
	IEnumerator OnAdFailActionChecker()
	{
		while(true)
		{
			if(isAdFailed)
			{
				isAdFailed = false;
				OnFailWhileWathchingVideo();
			}
			yield return null;
		}
	}

	/// <summary>
	/// The SDK calls this after every video. A video not shown fails; a shown one is the player's
	/// reward here only where the zone has no currency, which answers through the V4VC callback below.
	/// </summary>
	private void VideoFinished(bool adShown)
	{
		if(!adShown)
			isAdFailed = true;
		else if(!useCurrency)
			OnVideoWatchedWithSuccess(0);
	}

	private void VideoFinished(bool adShown, string currencyName, int amount)
	{
		if(adShown)
			OnVideoWatchedWithSuccess(amount);
		else
			OnVideoWatchingCaneceled();
	}
	
	private void OnVideoWatchingCaneceled()
	{
		if(VideoWatchingCaneceledEvent != null)
			VideoWatchingCaneceledEvent();
	}
	
	private void OnVideoWatchedWithSuccess(int points)
	{
		if(VideoWatchedWithSuccessEvent != null)
			VideoWatchedWithSuccessEvent(points);
	}
	
	private void OnFailWhileWathchingVideo()
	{
		if(FailWhileWathchingVideoEvent != null)
			FailWhileWathchingVideoEvent();
	}
	
	private void OnFailWhileVideoCaching()
	{
		if(FailWhileVideoCachingEvent != null)
			FailWhileVideoCachingEvent();
	}
	
	private void OnSuccessWhileVideoCaching()
	{
		if(SuccessWhileVideoCachingEvent != null)
			SuccessWhileVideoCachingEvent();
	}
	
	#region IVideoAds implementation
	public void InitVideoAds(AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail)
	{
		SuccessWhileVideoCachingEvent += successCache;
		FailWhileVideoCachingEvent += failCache;
		VideoWatchedWithSuccessEvent += watchSuccess;
		VideoWatchingCaneceledEvent += watchCancelled;
		FailWhileWathchingVideoEvent += watchFail;
	}
	
	/// <summary>
	/// An empty placement is the main zone.
	/// </summary>
	private string ZoneOf(string placementId)
	{
		return string.IsNullOrEmpty(placementId) ? mainZoneId : placementId;
	}
	
	bool IVideoAds.IsCached(string placementId)
	{
		return AdColonyBinding.IsVideoAvailable(ZoneOf(placementId));
	}
	
	/// <summary>
	/// The SDK loads its zones' videos itself; this tells whether the zone has one.
	/// </summary>
	public void Cache(string placementId)
	{
		if(AdColonyBinding.IsVideoAvailable(ZoneOf(placementId)))
			OnSuccessWhileVideoCaching();
		else
			OnFailWhileVideoCaching();
	}
	
	public void ShowVideo(string placementId)
	{
		AdColonyBinding.ShowVideoAd(ZoneOf(placementId));
	}
	
	public bool CanCached()
	{
		return IsVideoCached();
	}
	
	public bool IsVideoCached()
	{
		return AdColonyBinding.IsVideoAvailable(mainZoneId);
	}
	#endregion
	
	public void CacheVideoForCoin()
	{
		Cache(mainZoneId);
	}
	
	public void ShowVideoForCoin()
	{
		ShowVideo(mainZoneId);
	}
}
