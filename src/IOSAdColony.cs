using UnityEngine;

/// <summary>
/// Rewarded video and ads provider for iOS. The event helpers exist, but the video calls are empty.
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
	/// ids is not read. Only the fail checker coroutine is started, so a GameObject must be active
	/// for it to run.
	/// </summary>
	public void Initialize(string[] ids)
	{
		StartCoroutine(OnAdFailActionChecker());
	}
	
	/// <summary>
	/// Write-only. The value passed is discarded.
	/// </summary>
	public bool IsProviderEnable
	{
		set
		{
		}
	}
	#endregion

	/// <summary>
	/// Video completion callbacks do nothing, so no success or cancel event is raised from here.
	/// </summary>
	private void VideoFinished(bool adShown)
	{
	}

	private void VideoFinished(bool adShown, string currencyName, int amount)
	{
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
	
	/// <summary>
	/// Empty, so callers get no caching success or failure event.
	/// </summary>
	public void CacheVideoForCoin()
	{
	}
	
	public void ShowVideoForCoin()
	{
	}
}
