/*
 * Shows MoPub interstitials and banners on Android through a Java plugin. Initialize picks the
 * banner and interstitial unit ids out of name/value pairs, registers this object's name with the
 * plugin and requests the first interstitial. The plugin callbacks keep isCached current: a load
 * sets it, while a failed load or a dismissal clears it and raises AdFailEvent or EndOfAdEvent.
 * ShowAd shows only a loaded interstitial and otherwise requests one. Banner calls go straight to
 * the plugin with the banner unit id.
 */
#define empty_test_OPTIMIZATION
using ex2D.util;
using UnityEngine;

public class AndroidMopubProvider : MonoBehaviour, IAdsProvider
{
#region Variables
	protected bool isProviderEnable;
	protected bool isBannerShow;
	protected bool isAdShow;

	protected string _bannerAdUnitId;
	protected string _interstitialAdUnitId;

	/// <summary>
	/// Set by InterstitialLoaded. It is cleared on a failed load or a dismissal, after which ShowAd
	/// requests a new interstitial.
	/// </summary>
	bool isCached = false;

	const string PluginClass = "com.plugins.mopub.MoPubPlugin";
#endregion

#region AdsProvider Members
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction ShowAdEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
#endregion
	
#region AdsEvents
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnShowAd() { if(ShowAdEvent != null) ShowAdEvent(); }
	private void OnShowMoreGames() { if(ShowMoreGamesEvent != null) ShowMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
	/// <summary>
	/// The flag is cleared before the event is raised, so handlers see no banner shown.
	/// </summary>
	private void ShowBannerFail(string text) { isBannerShow = false; if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }

	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
	/// <summary>
	/// ids: the provider's name, then name/value pairs: "banner", B1, "interstitial", I1.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// Names match case-insensitively. Example: "mopub","Interstitial","I1","banner","B1" gives
		// _interstitialAdUnitId I1 and _bannerAdUnitId B1. A name with no value after it is
		// skipped.
		for(int i = 1; i + 1 < ids.Length; i += 2)
		{
			if(ids[i].ToLower().Equals("banner"))
				_bannerAdUnitId = ids[i+1];
			if(ids[i].ToLower().Equals("interstitial"))
				_interstitialAdUnitId = ids[i+1];
		}
		
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name);
		// Requested right away, so an interstitial may already be loaded by the first ShowAd call.
		new AndroidJavaClass(PluginClass).CallStatic("requestInterstitial", _interstitialAdUnitId);
	}
#endregion

#region Plugin callbacks
	private void InterstitialLoaded(string adUnitId) { isCached = true; }
	private void InterstitialFailedToLoad(string adUnitId)
	{
		isCached = false;
		OnAdFail();
	}
	private void InterstitialDismissed(string adUnitId)
	{
		// Clearing isCached makes the next ShowAd request a new interstitial rather than show.
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}
#endregion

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
	/// Shows the loaded interstitial; without one a new one is requested and the request is not
	/// taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if(!isProviderEnable || type != AdType.fullscreen)
			return false;
		if(!isCached)
		{
			new AndroidJavaClass(PluginClass).CallStatic("requestInterstitial", _interstitialAdUnitId);
			return false;
		}
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
		isAdShow = true;
		// ShowAdEvent fires right after the plugin is asked to show, not after any callback.
		OnShowAd();
		return true;
	}

	public bool ShowMoreGames()
	{
		return false;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if(!isProviderEnable)
			return false;
		// No load state is checked for banners. The banner unit id and the position's int value go
		// to the plugin.
		new AndroidJavaClass(PluginClass).CallStatic("showBanner", _bannerAdUnitId, (int)bannerPosition);
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		// Always returns true and raises BannerHideEvent, even when no banner was shown.
		new AndroidJavaClass(PluginClass).CallStatic("hideBanner");
		isBannerShow = false;
		OnBannerHide();
		return true;
	}
#endregion
	
	public bool IsProviderEnable { get{ return isProviderEnable; } set{ isProviderEnable = value; } }
}
