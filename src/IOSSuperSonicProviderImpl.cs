using System.Collections;
using com.Supersonic;
using UnityEngine;

/// <summary>
/// The Supersonic provider's start, its rewarded video for the free points and the SDK's video answers.
/// </summary>
public partial class IOSSuperSonicProvider {
	
	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs: "key" gives the app key, "points" the
	/// reward of a watched video. The SDK starts a frame later and then loads its videos itself.
	/// </summary>
	private IEnumerator StartInitialize( string[] ids ) {
		string appKey = "";
		int points = 0;
		for ( int i = 1; i + 1 < ids.Length; i += 2 ) {
			if ( ids[i] == "key" )
				appKey = ids[i + 1];
			if ( ids[i] == "points" )
				points = int.Parse( ids[i + 1] );
		}
		
		yield return null;
		
		SupersonicBinding.videoAvailabilityChangedEvent += OnVideoAvailabilityChanged;
		SupersonicBinding.videoRewardedEvent += OnVideoRewarded;
		SupersonicBinding.videoClosedEvent += OnVideoClosed;
		SupersonicBinding.videoShowFailedEvent += OnVideoShowFailed;
		SupersonicBinding.Init( appKey, points );
	}
	
	// Supersonic serves rewarded videos only: no interstitial, banner or more games.
	public bool IsCached {
		get {
			return false;
		}
	}
	
	public bool IsAdShowed {
		get {
			return false;
		}
	}
	
	public bool IsBannerShowed {
		get {
			return false;
		}
	}
	
	public AdType[] GetAdTypes() {
		return new AdType[0];
	}
	
	public bool ShowAd() {
		return ShowAd( AdType.fullscreen );
	}
	
	public bool ShowAd( AdType type ) {
		return false;
	}
	
	public bool ShowMoreGames() {
		return false;
	}
	
	public bool ShowBanner( BannerPosition bannerPosition ) {
		return false;
	}
	
	public bool HideBanner() {
		return false;
	}
	
	#region IVideoAds implementation
	
	public void InitVideoAds( AdAction successCache, AdAction failCache, AdActionInt watchSuccess, AdAction watchCancelled, AdAction watchFail ) {
		SuccessWhileVideoCachingEvent += successCache;
		FailWhileVideoCachingEvent += failCache;
		VideoWatchedWithSuccessEvent += watchSuccess;
		VideoWatchingCaneceledEvent += watchCancelled;
		FailWhileWathchingVideoEvent += watchFail;
	}
	
	public bool CanCached() {
		return availeableVideos > 0;
	}
	
	public bool IsVideoCached() {
		return availeableVideos > 0;
	}
	
	// The SDK loads the app's videos itself, so the placement only names the shown video.
	bool IVideoAds.IsCached( string placementId ) {
		return availeableVideos > 0;
	}
	
	// Tells whether the SDK has a video ready.
	public void Cache( string placementId ) {
		if ( availeableVideos > 0 )
			OnSuccessWhileVideoCaching();
		else
			OnFailWhileVideoCaching();
	}
	
	// Without a ready video the watching fails.
	public void ShowVideo( string placementId ) {
		if ( availeableVideos == 0 ) {
			OnFailWhileWathchingVideo();
			return;
		}
		videoDisplayed = true;
		SupersonicBinding.ShowRewardedVideo( placementId );
	}
	
	#endregion
	
	#region SDK video answers
	
	private void OnVideoAvailabilityChanged( int videos ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnVideoAvailabilityChanged " + videos );
		}
		
		availeableVideos = videos;
	}
	
	// The video was watched to the end: its reward is the player's, and the close that follows is
	// no cancel.
	private void OnVideoRewarded( string placement, int amount ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnVideoRewarded " + amount );
		}
		
		videoDisplayed = false;
		totalEarning += amount;
		OnVideoWatchedWithSuccess( amount );
	}
	
	// A video closed while still displayed was not watched to the end.
	private void OnVideoClosed() {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnVideoClosed" );
		}
		
		if ( videoDisplayed ) {
			videoDisplayed = false;
			OnVideoWatchingCaneceled();
		}
	}
	
	private void OnVideoShowFailed( string reason ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnVideoShowFailed " + reason );
		}
		
		videoDisplayed = false;
		OnFailWhileWathchingVideo();
	}
	
	#endregion
}
