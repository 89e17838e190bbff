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

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction ProviderMakePauseEvent;

	public event AdAction AdFailEvent;

	public event AdAction EndOfAdEvent;

	public event AdAction EndOfMoreGamesEvent;

	public event AdAction BannerHideEvent;

	public event AdAction BannerIsNotShownEvent;

	/// <summary>
	/// The int argument carries the points granted for a completed rewarded video, matching the
	/// parameter of OnVideoWatchedWithSuccess.
	/// </summary>
	public event AdActionInt VideoWatchedWithSuccessEvent;

	public event AdAction FailWhileWathchingVideoEvent;

	public event AdAction FailWhileVideoCachingEvent;

	public event AdAction SuccessWhileVideoCachingEvent;

	public event AdAction VideoWatchingCaneceledEvent;

	private void OnAdFail()
	{
	}

	private void OnEndOfAd()
	{
	}

	private void OnEndOfMoreGames()
	{
	}

	private void OnBannerHide()
	{
	}

	private void OnBannerNotShown()
	{
	}

	private void OnFalseBackFromBackground()
	{
	}

	private void EndOfImpact()
	{
	}

	/// <summary>
	/// Receives the reward key and a skipped flag, so a skipped video can be told apart from a
	/// finished one.
	/// </summary>
	private void OnVideoCompleted(string rewardItemKey, bool skipped)
	{
	}

	public void Initialize(Transform parent, string[] ids)
	{
	}

	public void Initialize(string[] ids)
	{
	}

	/// <summary>
	/// Write-only: there is no getter, so callers cannot read the enabled state back through this
	/// property.
	/// </summary>
	public bool IsProviderEnable
	{
		set
		{
		}
	}

	private void OnVideoWatchingCaneceled()
	{
	}

	private void OnVideoWatchedWithSuccess(int points)
	{
	}

	private void OnFailWhileWathchingVideo()
	{
	}

	private void OnFailWhileVideoCaching()
	{
	}

	private void OnSuccessWhileVideoCaching()
	{
	}

	public void CacheVideoForCoin()
	{
	}

	public void ShowVideoForCoin()
	{
	}
}
