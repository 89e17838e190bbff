using UnityEngine;


/// <summary>
/// This provider does no ad work of its own. It reuses the IOSRevmobProvider on the same
/// GameObject.
/// </summary>
public class IOSSmallRevmobProvider : MonoBehaviour, IAdsProvider {
	
	private bool 				isProviderEnable = false;
	private IOSRevmobProvider 	revmobProvider;
	private bool 				isCached = false;
	
	// Events
	public event AdAction 		FalseBackFromBackgroundEvent;
	public event AdAction 		ProviderMakePauseEvent;
	public event AdAction 		AdFailEvent;
	public event AdAction 		EndOfAdEvent;
	public event AdAction 		EndOfMoreGamesEvent;
	public event AdAction 		BannerHideEvent;
 	public event AdAction 		BannerIsNotShownEvent;
	
	public void Initialize( Transform parent, string[] ids ) {
		Initialize( ids );
		
		// Returns null if no IOSRevmobProvider component is on this GameObject.
		revmobProvider = transform.GetComponent<IOSRevmobProvider>();
	}
	
	/// <summary>
	/// The ids are not read: RevMob runs on the RevMob provider's own keys. The manager keeps that
	/// provider on an object of its own, so it is looked up in the scene and has to exist already.
	/// </summary>
	public void Initialize( string[] ids ) {
		revmobProvider = FindObjectOfType<IOSRevmobProvider>();
	}
	
	public bool IsProviderEnable {
		get {
			return isProviderEnable;
		}
		set {
			isProviderEnable = value;
		}
	}
	
	// The state and the ads are the RevMob provider's; its events reach whoever listens to it.
	public bool IsCached {
		get {
			return revmobProvider.IsCached;
		}
	}
	
	public bool IsAdShowed {
		get {
			return revmobProvider.IsAdShowed;
		}
	}
	
	public bool IsBannerShowed {
		get {
			return revmobProvider.IsBannerShowed;
		}
	}
	
	public AdType[] GetAdTypes() {
		return revmobProvider.GetAdTypes();
	}
	
	public bool ShowAd() {
		return ShowAd( AdType.fullscreen );
	}
	
	public bool ShowAd( AdType type ) {
		if ( !isProviderEnable ) {
			return false;
		}
		
		return revmobProvider.ShowAd( type );
	}
	
	public bool ShowMoreGames() {
		return revmobProvider.ShowMoreGames();
	}
	
	public bool ShowBanner( BannerPosition bannerPosition ) {
		if ( !isProviderEnable ) {
			return false;
		}
		
		return revmobProvider.ShowBanner( bannerPosition );
	}
	
	public bool HideBanner() {
		return revmobProvider.HideBanner();
	}
}
