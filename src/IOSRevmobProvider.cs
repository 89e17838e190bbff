/*
 * Wraps the RevMob SDK as an ad provider. Initialize creates the full-screen ad and the RevMob
 * instance, registers this object as the full-screen listener, creates a banner and starts loading
 * the full-screen ad. The SDK's callbacks take a string ad type. They set the cached and showing
 * flags for the full-screen ad and the banner, and turn the full-screen results into the
 * provider's prepare and end-of-ad events. DiscoverCacheTime uses a time stored in PlayerPrefs to
 * decide whether isCached is set.
 */
using System;
using UnityEngine;


public partial class IOSRevmobProvider : MonoBehaviour, IAdsProvider, ICustomAdsProvider, IKillShowedAd, IRevMobListener {
	
	private bool 			isProviderEnable = false;
	private bool 			isAdShow = false;
	private bool			isBannerShow;
	private bool			isBannerRecived;
	private bool 			isFullscreenCached;
	private RevMobFullscreen fullscreen;
	private IOSDeviceType 	deviceType;
	private RevMobBanner 	banner;
	private RevMob 			revmob;
	private bool 			isCached = false;
	
	// Events
	public event 			AdAction FalseBackFromBackgroundEvent;
	public event 			AdAction ProviderMakePauseEvent;
	public event 			AdAction AdFailEvent;
	public event 			AdAction EndOfAdEvent;
	public event 			AdAction EndOfMoreGamesEvent;
	public event 			AdAction BannerHideEvent;
 	public event 			AdAction BannerIsNotShownEvent;
	public event			AdActionString CompletePrepareCustomAdEvent;
	public event			AdActionString FailPrepareCustomAdEvent;
	public event			AdAction CompleteShowCustomAdEvent;
	public event			AdAction FailShowCustomAdEvent;
	
	private void OnFalseBackFromBackground() { AdUtils.SafeInvoke( FalseBackFromBackgroundEvent, gameObject ); }
	private void OnAdFail() { AdUtils.SafeInvoke( AdFailEvent, gameObject ); }
	private void OnEndOfAd() { AdUtils.SafeInvoke( EndOfAdEvent, gameObject ); }
	private void OnEndOfMoreGames() { AdUtils.SafeInvoke( EndOfMoreGamesEvent, gameObject ); }
	private void OnBannerHide() { AdUtils.SafeInvoke( BannerHideEvent, gameObject ); }
	private void OnBannerNotShown() { AdUtils.SafeInvoke( BannerIsNotShownEvent, gameObject ); }
	
	public void AdDidReceive( string revMobAdType ) {
		VelvetorLog.Log( "IOSRevmobProvider.AdDidReceive --> " + revMobAdType );
		
		switch ( revMobAdType ) {
		case "REVMOB_FULLSCREEN":
			// Fullscreen readiness goes load, AdDidReceive (cached, prepare completed),
			// AdDisplayed (cache cleared), then UserClosedTheAd (end of ad).
			isFullscreenCached = true;
			
			AdUtils.SafeInvoke<string>( CompletePrepareCustomAdEvent, gameObject, "REVMOB_FULLSCREEN" );
			break;
				
		case "REVMOB_BANNER":
			// Banner arrival only sets a flag and raises no event.
			isBannerRecived = true;
			break;
		}
	}
	
	public void AdDidFail( string revMobAdType ) {
		VelvetorLog.Log( "IOSRevmobProvider.AdDidFail --> " + revMobAdType );
		
		// Only full-screen failures are reported. Other ad types are only logged.
		switch ( revMobAdType ) {
		case "REVMOB_FULLSCREEN":
			AdUtils.SafeInvoke<string>( FailPrepareCustomAdEvent, gameObject, "REVMOB_FULLSCREEN" );
			break;
		}
	}
	
	public void AdDisplayed( string revMobAdType ) {
		VelvetorLog.Log( "IOSRevmobProvider.AdDisplayed --> " + revMobAdType );
		
		switch ( revMobAdType ) {
		case "REVMOB_FULLSCREEN":
			// The displayed ad is used up, so another load is needed before the next one counts as
			// cached.
			isFullscreenCached = false;
			break;
		}
	}
	
	public void UserClickedInTheAd( string revMobAdType ) {
		VelvetorLog.Log( "IOSRevmobProvider.UserClickedInTheAd --> " + revMobAdType );
		
		switch ( revMobAdType ) {
		// A click on the full-screen ad raises EndOfAdEvent without clearing isAdShow. Only a
		// close clears that flag.
		case "REVMOB_FULLSCREEN":
			OnEndOfAd();
			break;
		}
	}
	
	public void UserClosedTheAd( string revMobAdType ) {
		VelvetorLog.Log( "IOSRevmobProvider.UserClosedTheAd --> " + revMobAdType );
		
		switch ( revMobAdType ) {
		case "REVMOB_BANNER":
			isBannerShow = false;
			OnBannerHide();
			break;
				
		case "REVMOB_FULLSCREEN":
			isAdShow = false;
			OnEndOfAd();
			break;
		}
	}
	
	public void InstallDidReceive( string message ) {
		VelvetorLog.Log( "IOSRevmobProvider.InstallDidReceive --> " + message );
		
		// A received install counts as the end of the more-games flow.
		OnEndOfMoreGames();
	}
	
	public void InstallDidFail( string message ) {
		VelvetorLog.Log( "IOSRevmobProvider.InstallDidFail --> " + message );
	}
	
	private void DiscoverDeviceType() {
		string deviceModel = SystemInfo.deviceModel;
		
		// The checks are case-sensitive. Any model without "iPhone" or "iPad" falls through to
		// IPOD.
		if ( deviceModel.Contains( "iPhone" ) ) {
			deviceType = IOSDeviceType.IPHONE;
		} else if ( deviceModel.Contains( "iPad" ) ) {
			deviceType = IOSDeviceType.IPAD;
		} else {
			deviceType = IOSDeviceType.IPOD;
		}
	}
	
	public void Initialize( Transform parent, string[] ids ) {
		Initialize( ids );
	}
	
	public void Initialize( string[] ids ) {
		DiscoverDeviceType();
		
		// The full-screen object is created before the RevMob instance because SetFullscreen
		// hands it to that instance.
		fullscreen = new RevMobFullscreen();
		fullscreen.SetDeviceType( deviceType );
		fullscreen.SetAdListener( this );
		fullscreen.SetStatusBar( true );
		
		// ids[0] is the provider's name, then name/value pairs; "appid" gives the RevMob app id.
		string appId = "";
		// With ["RevMob","appid","X"], i=1 matches and appId becomes "X". A trailing unpaired name
		// is ignored, and a later "appid" pair overrides an earlier one. If no pair matches, appId
		// keeps its initial value.
		for ( int i = 1; i + 1 < ids.Length; i += 2 ) {
			if ( ids[i] == "appid" ) {
				appId = ids[i + 1];
			}
		}
		
		revmob = new RevMob();
		revmob.CreateWithAppId( appId );
		revmob.PrintEnvironmentInformation();
		
		revmob.SetFullscreen( fullscreen );
		revmob.SetAdvertisingDisabled( 0 );
		
		banner = revmob.CreateBanner();
		// The result arrives later through AdDidReceive or AdDidFail.
		fullscreen.Load();
	}
	
	public bool IsProviderEnable {
		get {
			return isProviderEnable;
		}
		set {
			isProviderEnable = value;
		}
	}
	
	public void KillShowedAd() {
		// Does nothing unless a full-screen ad is marked as showing, and clears the mark after
		// hiding it.
		if ( isAdShow ) {
			fullscreen.Hide();
			
			isAdShow = false;
		}
	}
	
	private void DiscoverCacheTime() {
		// Outside the default level, caching counts as ready at once, without reading or writing
		// the stored time.
		if ( Application.loadedLevel != GlobalConsts.DEFAULT_LEVEL ) {
			isCached = true;
			
			return;
		}
		
		float lastShowTime = 0.0f;
		if ( PlayerPrefs.HasKey( "lstVdo" ) ) {
			// A missing or unparsable stored value counts as 0.
			try {
				lastShowTime = float.Parse( PlayerPrefs.GetString( "lstVdo" ) );
			}
			catch ( Exception ) {
				lastShowTime = 0.0f;
			}
		}
		
		float currentShowTime = GetCurrentTimeLeft();
		
		// With a stored 100, a current value of 100.5 leaves isCached unchanged and 101 sets it.
		// The stored value is replaced either way, so each call compares against the previous
		// call.
		if ( currentShowTime >= lastShowTime + 1.0f ) {
			isCached = true;
		}
		
		PlayerPrefs.SetString( "lstVdo", "" + currentShowTime );
	}
}
