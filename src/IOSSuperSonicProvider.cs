/*
 * Wraps the Supersonic SDK as an ad provider and video source. Both Initialize overloads start the
 * same initialization coroutine. The SDK's video outcomes reach listeners through the wrappers
 * that log and then raise VideoWatchedWithSuccess, failure, cancel and caching events.
 * CacheVideoForCoin and ShowVideoForCoin forward to Cache and ShowVideo with the same empty
 * placement string. The offerwall and interstitial callbacks only write logs, and only when
 * VelvetorLog.isLogIxveTec is set, so they raise none of the provider's events.
 */
using System.Collections.Generic;
using UnityEngine;
using com.Supersonic;

public partial class IOSSuperSonicProvider : MonoBehaviour, IAdsProvider, IVideoAds {
	private bool 			isProviderEnable = false;
	private int				availeableVideos;
	private int 			totalEarning;
	private bool			videoDisplayed;
	
	// Events
	public event 			AdAction FalseBackFromBackgroundEvent;
	public event 			AdAction ProviderMakePauseEvent;
	public event 			AdAction AdFailEvent;
	public event 			AdAction EndOfAdEvent;
	public event 			AdAction EndOfMoreGamesEvent;
	public event 			AdAction BannerHideEvent;
 	public event 			AdAction BannerIsNotShownEvent;
	public event			AdActionInt VideoWatchedWithSuccessEvent;
	public event			AdAction FailWhileWathchingVideoEvent;
	public event			AdAction VideoWatchingCaneceledEvent;
	public event			AdAction FailWhileVideoCachingEvent;
	public event			AdAction SuccessWhileVideoCachingEvent;

	private void OnAdFail() { AdUtils.SafeInvoke( AdFailEvent, gameObject ); }
	private void OnEndOfAd() { AdUtils.SafeInvoke( EndOfAdEvent, gameObject ); }
	private void OnEndOfMoreGames() { AdUtils.SafeInvoke( EndOfMoreGamesEvent, gameObject ); }
	private void OnBannerHide() { AdUtils.SafeInvoke( BannerHideEvent, gameObject ); }
	private void OnBannerNotShown() { AdUtils.SafeInvoke( BannerIsNotShownEvent, gameObject ); }
	private void OnFalseBackFromBackground() { AdUtils.SafeInvoke( FalseBackFromBackgroundEvent, gameObject ); }
	
	/// <summary>
	/// parent is not read. Both overloads start the same coroutine, so calling both would start
	/// initialization twice.
	/// </summary>
	public void Initialize( Transform parent, string[] ids ) {
		StartCoroutine( StartInitialize( ids ) );
	}
	
	public void Initialize( string[] ids ) {
		StartCoroutine( StartInitialize( ids ) );
	}
	
	public bool IsProviderEnable {
		get {
			return isProviderEnable;
		}
		set {
			isProviderEnable = value;
		}
	}
	
	/// <summary>
	/// These video wrappers log unconditionally, unlike the offerwall and interstitial handlers
	/// below, and then raise their event with this object.
	/// </summary>
	private void OnVideoWatchingCaneceled() { Debug.Log( "OnVideoWatchingCaneceled" ); AdUtils.SafeInvoke( VideoWatchingCaneceledEvent, gameObject ); }
	
	/// <summary>
	/// The point count is passed through unchanged to VideoWatchedWithSuccessEvent listeners.
	/// </summary>
	private void OnVideoWatchedWithSuccess( int points ) { Debug.Log( "OnVideoWatchedWithSuccess" ); AdUtils.SafeInvoke<int>( VideoWatchedWithSuccessEvent, gameObject, points ); }
	
	private void OnFailWhileWathchingVideo() { Debug.Log( "OnFailWhileWathchingVideo" ); AdUtils.SafeInvoke( FailWhileWathchingVideoEvent, gameObject ); }
	
	private void OnFailWhileVideoCaching() { Debug.Log( "OnFailWhileVideoCaching" ); AdUtils.SafeInvoke( FailWhileVideoCachingEvent, gameObject ); }
	
	private void OnSuccessWhileVideoCaching() { Debug.Log( "OnSuccessWhileVideoCaching" ); AdUtils.SafeInvoke( SuccessWhileVideoCachingEvent, gameObject ); }

	/// <summary>
	/// Caching and showing both pass the same argument, so a show asks for what was cached here.
	/// </summary>
	public void CacheVideoForCoin() {
		Cache( "" );
	}
	
	public void ShowVideoForCoin() {
		ShowVideo( "" );
	}
	
	/// <summary>
	/// The dictionary contents are written to the log only when the flag is set. Otherwise the
	/// callback does nothing.
	/// </summary>
	private void OnSupersonicOfferwallInitSuccess( Dictionary<string, object> dict ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnSupersonicOfferwallInitSuccess" );
			
			VelvetorLog.DictionaryLog( dict );
		}
	}
	
	private void OnSupersonicOfferwallInitFailed( Dictionary<string, object> dict ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnSupersonicOfferwallInitFailed" );
	
			VelvetorLog.DictionaryLog( dict );
		}
	}
	
	private void OnSupersonicOfferwallAdCredited( Dictionary<string, object> dict ) {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnSupersonicOfferwallAdCredited" );
			
			VelvetorLog.DictionaryLog( dict );
		}
	}
	
	/// <summary>
	/// Interstitial open and close are only logged. EndOfAdEvent and AdFailEvent are not raised
	/// from here.
	/// </summary>
	private void OnInterstitialLoaded() {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnInterstitialLoaded" );
		}
	}
	
	private void OnInterstitialLoadFailed() {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnInterstitialLoadFailed" );
		}
	}
	
	private void OnInterstitialOpen() {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnInterstitialOpen" );
		}
	}
	
	private void OnInterstitialClose() {
		if ( VelvetorLog.isLogIxveTec ) {
			Debug.Log( "Supersonic OnInterstitialClose" );
		}
	}
}
