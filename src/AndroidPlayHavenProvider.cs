/*
 * Shows PlayHaven interstitial and more-games placements on Android through a Java plugin; it
 * offers no banners. Initialize reads the two placement names from name/value pairs, registers
 * this object's name with the plugin and caches the interstitial placement. Callbacks set isCached
 * when the placement is cached. They clear it on a failure or a dismissal, raising AdFailEvent or
 * EndOfAdEvent. More-games failures and dismissals raise AdFailEvent or EndOfMoreGamesEvent.
 * ShowAd needs a cached placement, while ShowMoreGames asks the plugin directly.
 */
using ex2D.util;
using UnityEngine;

public class AndroidPlayHavenProvider : MonoBehaviour, IAdsProvider
{
#region Variables
	protected bool isProviderEnable;
	protected bool isAdShow;
	
	bool isCached;
	
	//Placement names.
	protected string interstitialPlacement, moreGamesPlacement;
	
	const string PluginClass = "com.plugins.playhaven.PlayHavenPlugin";
#endregion

#region AdsProvider Members
	//Implementation of needed events and methods.
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
#endregion
	
#region AdsEvents
	
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
#endregion
	
#region Initialize method
	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
	/// <summary>
	/// ids: the provider's name, then name/value pairs: "interstitial", P1, "moregames", P2.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// Example: ids "ph","Interstitial","P1","moregames","P2" set interstitialPlacement to P1
		// and moreGamesPlacement to P2. Unknown names are skipped, and a missing name leaves its
		// placement null.
		for(int i = 1; i + 1 < ids.Length; i += 2)
		{
			if(ids[i].ToLower().Equals("interstitial"))
				interstitialPlacement = ids[i+1];
			if(ids[i].ToLower().Equals("moregames"))
				moreGamesPlacement = ids[i+1];
		}
		
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name);
		new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial", interstitialPlacement);
	}
#endregion

#region Plugin callbacks
	/// <summary>
	/// The placement name is ignored; any cache callback marks the interstitial as ready.
	/// </summary>
	private void InterstitialCached(string placement) { isCached = true; }
	private void InterstitialFailedToLoad(string placement)
	{
		isCached = false;
		OnAdFail();
	}
	private void InterstitialDismissed(string placement)
	{
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}
	/// <summary>
	/// A more-games failure raises the same AdFailEvent as an interstitial failure and leaves
	/// isCached unchanged.
	/// </summary>
	private void MoreGamesFailedToLoad(string placement) { OnAdFail(); }
	private void MoreGamesDismissed(string placement) { OnEndOfMoreGames(); }
#endregion

#region IAdsProvider methods
	public bool IsCached { get{ return isCached; } }
	public bool IsAdShowed { get{ return isAdShow; } }
	public bool IsBannerShowed { get{ return false; } }

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// Shows the cached interstitial placement; without it the placement is cached again and the
	/// request is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if(!isProviderEnable || type != AdType.fullscreen)
			return false;
		if(!isCached)
		{
			// The request is refused now; ShowAd succeeds once InterstitialCached sets the flag.
			new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial", interstitialPlacement);
			return false;
		}
		// Shows by the same placement name that Initialize and the branch above cache.
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial", interstitialPlacement);
		isAdShow = true;
		return true;
	}

	public bool ShowMoreGames()
	{
		// No cache state is kept for more games: the request is taken whenever the provider is
		// enabled, and its end arrives through MoreGamesDismissed.
		if(!isProviderEnable)
			return false;
		new AndroidJavaClass(PluginClass).CallStatic("showMoreGames", moreGamesPlacement);
		return true;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		// Banners are never taken, which matches GetAdTypes and IsBannerShowed.
		return false;
	}

	public bool HideBanner()
	{
		return false;
	}
#endregion
	
	public bool IsProviderEnable { get{ return isProviderEnable; } set{ isProviderEnable = value; } }
}
