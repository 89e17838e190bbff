using System;
using UnityEngine;
using TFTNative;
using Object = UnityEngine.Object;


/// <summary>
/// Tap for Tap provider that registers as the listener for banners, app walls and interstitials.
/// </summary>
public class IOSTapForTapProvider : MonoBehaviour, IAdsProvider, ITapForTapAdView, ITapForTapAppWall, ITapForTapInterstitial {
	
	private bool 				isProviderEnable = false;
	private bool 				isAdShow = false;
	private bool 				isMoreGamesShow = false;
	private bool 				isBannerShow = false;
	private bool 				isCached = false;
	
	// Events
	public event AdAction 		FalseBackFromBackgroundEvent;
	public event AdAction 		ProviderMakePauseEvent;
	public event AdAction 		AdFailEvent;
	public event AdAction 		EndOfAdEvent;
	public event AdAction 		EndOfMoreGamesEvent;
	public event AdAction 		BannerHideEvent;
 	public event AdAction 		BannerIsNotShownEvent;
	
	private void OnFalseBackFromBackground() { AdUtils.SafeInvoke( FalseBackFromBackgroundEvent, gameObject ); }
	private void OnAdFail() { AdUtils.SafeInvoke( AdFailEvent, gameObject ); }
	private void OnEndOfAd() { AdUtils.SafeInvoke( EndOfAdEvent, gameObject ); }
	private void OnEndOfMoreGames() { AdUtils.SafeInvoke( EndOfMoreGamesEvent, gameObject ); }
	private void OnBannerHide() { AdUtils.SafeInvoke( BannerHideEvent, gameObject ); }
	private void OnBannerNotShown() { AdUtils.SafeInvoke( BannerIsNotShownEvent, gameObject ); }
	
	public void OnTapAd() {
		Debug.Log( "TapForTap. OnTapAd" );
	}
			
	// Called when an ad is available for display
	public void OnReceiveAd() {
		Debug.Log( "TapForTap. OnReceiveAd" );
		
		// The banner and interstitial receipts share one cache flag, so either one marks the
		// provider as cached.
		isCached = true;
	}
	 
	// Called when no ad is available for display
	public void OnFailToReceiveAd( String reason ) {
		// A failure is only logged. No AdFail event is raised and isCached is not cleared.
		Debug.Log( "TapForTap. OnFailToReceiveAd. Reason: " + reason );
	}
	
	// Called when an Interstitial ad is ready to be displayed
	public void OnReceive() {
		Debug.Log( "TapForTap. OnReceive" );
		
		isCached = true;
	}
	
	// Called when an Interstitial ad is displayed on the screen
	public void OnShow() {
		Debug.Log( "TapForTap. OnShow" );
	}
	
	// Called when an Interstitial ad is clicked on
	public void OnTap() {
		Debug.Log( "TapForTap. OnTap" );
	}
	
	// Called when an Interstitial ad is dismissed
	public void OnDismiss() {
		Debug.Log( "TapForTap. OnDismiss" );
		
		// Only dismissing the interstitial ends the ad. Taps and shows are just logged.
		OnEndOfAd();
	}
	
	// Called when no Interstitial ad is available
	public void OnFail( String reason ) {
		Debug.Log( "TapForTap. OnFail. Reason: " + reason );
	}
	
	public void Initialize( Transform parent, string[] ids ) {
		Initialize( ids );
	}
	
	public void Initialize( string[] ids ) {
		// The listeners must be set before any ad request, or the callbacks above will not reach
		// this object.
		TFTBinding.SetAdViewListener( this );
		TFTBinding.SetAppWallListener( this );
		TFTBinding.SetInterstitialListener( this );
		
		// ids[0] is the provider's name, then name/value pairs: "key" gives the API key. The
		// interstitial is prepared at once.
		string apiKey = "";
		for ( int i = 1; i + 1 < ids.Length; i += 2 ) {
			if ( ids[i] == "key" )
				apiKey = ids[i + 1];
		}
		TFTBinding.Initialize( apiKey );
		TFTBinding.PrepareInterstitial();
	}
	
	public bool IsProviderEnable {
		get {
			return isProviderEnable;
		}
		set {
			isProviderEnable = value;
		}
	}
	
	public bool IsCached {
		get {
			return isCached;
		}
	}
	
	public bool IsAdShowed {
		get {
			return isAdShow;
		}
	}
	
	public bool IsBannerShowed {
		get {
			return isBannerShow;
		}
	}
	
	public AdType[] GetAdTypes() {
		return new AdType[] { AdType.fullscreen, AdType.small };
	}
	
	public bool ShowAd() {
		return ShowAd( AdType.fullscreen );
	}
	
	// A received interstitial is shown and used up; without one a new one is prepared and the ad
	// is not taken.
	public bool ShowAd( AdType type ) {
		if ( type != AdType.fullscreen || !isProviderEnable )
			return false;
		if ( !isCached ) {
			TFTBinding.PrepareInterstitial();
			return false;
		}
		isCached = false;
		TFTBinding.ShowInterstitial();
		isAdShow = true;
		return true;
	}
	
	// The app wall is the more games.
	public bool ShowMoreGames() {
		if ( !isProviderEnable )
			return false;
		TFTBinding.ShowAppWall();
		isMoreGamesShow = true;
		return true;
	}
	
	public bool ShowBanner( BannerPosition bannerPosition ) {
		if ( !isProviderEnable )
			return false;
		TFTBinding.ShowAdView( bannerPosition.ToString() );
		isBannerShow = true;
		return true;
	}
	
	public bool HideBanner() {
		TFTBinding.HideAdView();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}
}
