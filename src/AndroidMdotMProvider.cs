/*
 * Shows MdotM banners and interstitials on Android through a Java plugin. Initialize reads the
 * banner and interstitial unit ids from name/value pairs, registers this object's name with the
 * plugin, requests a banner and starts caching an interstitial. The callback methods record state:
 * a received banner lets ShowBanner work, and a cached interstitial lets ShowAd work. A finished
 * interstitial clears the cache flag and raises EndOfAdEvent, and a failed load clears it and
 * raises AdFailEvent. The provider starts disabled, so both show methods return false until
 * IsProviderEnable is set.
 */
using System;
using ex2D.util;
using UnityEngine;

public class AndroidMdotMProvider : MonoBehaviour, IAdsProvider
{
	//Internal variables
	bool isProviderEnable = false;
	
	protected bool isAdShow;
	protected bool isBannerShow;
	/// <summary>
	/// Set by AdDidReceive and cleared by AdDidFail. ShowBanner needs it to be true.
	/// </summary>
	protected bool isBannerRecived;
	
	//Unit ids.
	protected string bannerID, interstitialID;
	
	/// <summary>
	/// True from the cache callback until the interstitial finishes or fails to load. ShowAd shows
	/// only while it is true.
	/// </summary>
	bool isCached;
	
	const string PluginClass = "com.plugins.mdotm.MdotMPlugin";
	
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
#endregion

#region Event handling
	private void InitEventHandlers()
	{
		// Registers this GameObject's name with the plugin. Initialize calls this before
		// requesting a banner or caching an interstitial.
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name);
	}

	public void AdDidReceive() { isBannerRecived = true; }
	public void AdDidFail() { isBannerRecived = false; }
	public void UserClickedInTheAd() { OnFalseBackFromBackground(); }
	public void AdDisplayed() { isBannerShow = true; }
	private void didFailToLoadInterstitialEvent()
	{
		isCached = false;
		OnAdFail();
	}
	/// <summary>
	/// The location is not used. Clearing isCached makes the next ShowAd cache a new interstitial
	/// instead of showing one.
	/// </summary>
	private void didFinishInterstitialEvent(String location)
	{
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}
	private void didCacheInterstitialEvent(string location) { SuccessfullLoadInterestitial(); }
	private void didFailToLoadMoreAppsEvent() {}
	private void didFinishMoreAppsEvent(String param) {}
	private void didCacheMoreAppsEvent() {}
#endregion
	
#region Initialize method
	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
	/// <summary>
	/// ids: the provider's name, then name/value pairs: "banner", B1, "interstitial", I1.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// Names match case-insensitively. Example: with ids
		// "mdotm","Banner","B1","interstitial","I1", i takes 1 and then 3, so bannerID becomes B1
		// and interstitialID becomes I1. A trailing name with no value is skipped by i + 1 <
		// ids.Length.
		for(int i = 1; i + 1 < ids.Length; i += 2)
		{
			if(ids[i].ToLower().Equals("banner"))
				bannerID = ids[i+1];
			if(ids[i].ToLower().Equals("interstitial"))
				interstitialID = ids[i+1];
		}
		
		InitEventHandlers();
		new AndroidJavaClass(PluginClass).CallStatic("requestBanner", bannerID);
		new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial", interstitialID);
	}
#endregion

	private void SuccessfullLoadInterestitial() { isCached = true; }

#region Banner handling
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
#endregion
	private void ShowBannerFail()
	{
		isBannerShow = false;
		OnBannerNotShown();
	}

#region IAdsProvider methods
	public bool IsCached { get{ return isCached; } }
	public bool IsAdShowed { get{ return isAdShow; } }
	public bool IsBannerShowed { get{ return isBannerShow; } }

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen, AdType.small };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// Shows the cached interstitial; without one a new one is cached and the request is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if(!isProviderEnable || type != AdType.fullscreen)
			return false;
		if(!isCached)
		{
			// The request is refused now; a later ShowAd succeeds once the cache callback sets
			// isCached.
			new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial", interstitialID);
			return false;
		}
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
		isAdShow = true;
		return true;
	}

	public bool ShowMoreGames()
	{
		return false;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		// A banner that has not been received is not shown. The position goes to the plugin as the
		// enum's int value.
		if(!isProviderEnable || !isBannerRecived)
			return false;
		new AndroidJavaClass(PluginClass).CallStatic("showBanner", (int)bannerPosition);
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		// Always hides, raises BannerHideEvent and returns true, even when no banner is shown.
		new AndroidJavaClass(PluginClass).CallStatic("hideBanner");
		isBannerShow = false;
		OnBannerHide();
		return true;
	}
#endregion

    public bool IsProviderEnable { get{ return isProviderEnable; } set{ isProviderEnable = value; } }
}
