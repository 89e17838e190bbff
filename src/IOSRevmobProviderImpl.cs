using System;
using UnityEngine;

/// <summary>
/// The iOS RevMob provider's answers to the ad manager and to custom-ad requests, and the clock of
/// its default-level gap.
/// </summary>
public partial class IOSRevmobProvider {
	
	/// <summary>
	/// Whether RevMob has a full-screen ad ready; isCached is the default level's time gap instead.
	/// </summary>
	public bool IsCached {
		get {
			return isFullscreenCached;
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
	
	/// <summary>
	/// A received full-screen ad is shown; without one a new one is loaded and the ad is not taken.
	/// </summary>
	public bool ShowAd( AdType type ) {
		if ( type != AdType.fullscreen || !isProviderEnable ) {
			return false;
		}
		
		if ( !isFullscreenCached ) {
			fullscreen.Load();
			
			return false;
		}
		
		fullscreen.Show();
		isAdShow = true;
		
		return true;
	}
	
	// RevMob has no more-games call here, so the request is not taken.
	public bool ShowMoreGames() {
		return false;
	}
	
	// The RevMob banner takes its own place; the position is not passed on.
	public bool ShowBanner( BannerPosition bannerPosition ) {
		if ( !isProviderEnable ) {
			return false;
		}
		
		banner.Show();
		isBannerShow = true;
		
		return true;
	}
	
	public bool HideBanner() {
		banner.Hide();
		isBannerShow = false;
		OnBannerHide();
		
		return true;
	}
	
	/// <summary>
	/// The custom ad is the full-screen ad; RevMob has no locations, so the location is not used.
	/// </summary>
	public bool PrepareCustomAd() {
		if ( !isProviderEnable ) {
			return false;
		}
		
		fullscreen.Load();
		
		return true;
	}
	
	public bool HavePreparedCustomAd() {
		return isFullscreenCached;
	}
	
	public bool ShowCustomAd() {
		return ShowAd( AdType.fullscreen );
	}
	
	public bool PrepareCustomAd( string location ) {
		return PrepareCustomAd();
	}
	
	public bool HavePreparedCustomAd( string location ) {
		return HavePreparedCustomAd();
	}
	
	public bool ShowCustomAd( string location ) {
		return ShowCustomAd();
	}
	
	/// <summary>
	/// Days since 1 January 1970 (UTC), so the default level's gap of 1.0 is one day.
	/// </summary>
	private float GetCurrentTimeLeft() {
		return (float)( DateTime.UtcNow - new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ) ).TotalDays;
	}
}
