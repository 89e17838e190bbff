/*
 * Wraps an Android Amazon ads plugin as an IAdsProvider. Initialize reads the app key, hooks the
 * static AmazonAdsManager events to private handlers, adds that manager to this object and starts
 * the plugin, which begins loading an interstitial at once. The load, expand and collapse
 * callbacks set isCached and isAdShow, which ShowAd reads. Ads and banners are refused until
 * IsProviderEnable is set true. A failed load raises FalseBackFromBackgroundEvent before
 * AdFailEvent.
 */
using UnityEngine;

public class AmazonAdsProvider : MonoBehaviour, IAdsProvider
{
	/// <summary>
	/// Starts false, so ShowAd and ShowBanner return false until the owner turns the provider on;
	/// HideBanner does not check it.
	/// </summary>
	bool isProviderEnable = false;
	bool isBannerShow=false;
	bool isCached=false;
	bool isAdShow=false;
	string appKey="";

	const string PluginClass = "com.plugins.amazonads.AmazonAdsPlugin";
	
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction ShowAdEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;

	private void OnEndOfAd()
	{
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	private void OnAdFail()
	{
		if (FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent();

		if (AdFailEvent != null)
			AdFailEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	private void OnShowAd()
	{

		if (ShowAdEvent != null)
			ShowAdEvent();
	}

	private void OnShowMoreGames()
	{
		
		if (ShowMoreGamesEvent != null)
            ShowMoreGamesEvent();
	}

	private void OnBannerHide()
	{
		
		if (BannerHideEvent != null)
			BannerHideEvent();
		
	}
	
	private void OnBannerNotShown()
	{
		
		if (BannerIsNotShownEvent != null)
			BannerIsNotShownEvent();
	}
	
	void ShowBannerFail(string text)
	{
		isBannerShow = false;
		if (AdFailEvent != null)
			AdFailEvent();
		
	}

	/// <summary>
	/// The native ad callbacks (onAdLoaded, onAdFailedToLoad, onAdExpanded, onAdCollapsed) reach the
	/// AmazonAdsManager on this object, which passes them on through its events.
	/// </summary>
	void AdLoaded()
	{
		// A loaded interstitial lets the next ShowAd reach showInterstitial instead of asking for
		// another load.
		isCached = true;
	}

	void AdFailedToLoad()
	{
		isCached = false;
		OnAdFail();
	}

	void AdExpanded()
	{
		OnShowAd();
	}

	void AdCollapsed()
	{
		isAdShow = false;
		// The shown interstitial is used up, so the next ShowAd starts a fresh load rather than
		// showing it again.
		isCached = false;
		OnEndOfAd();
	}

	public void Initialize(Transform parent,string[] ids)
	{
		Initialize(ids);
	}

	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
		}
		
	}	

	/// <summary>
	/// ids: the provider's name, then name/value pairs: "key", the app key. The interstitial starts
	/// loading at once.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// Pairs start at index 1 and step by two. For {"amz", "key", "K"}, i is 1, ids[1] is
		// "key", appKey becomes "K", and i = 3 ends the loop. A trailing name with no value is
		// ignored, and a later "key" pair wins.
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i] == "key")
				appKey = ids[i + 1];
		}
		
		// These events are static, so a second Initialize would hook each handler again and raise
		// every callback twice.
		AmazonAdsManager.onAdLoadedEvent += AdLoaded;
		AmazonAdsManager.onAdFailedToLoadEvent += AdFailedToLoad;
		AmazonAdsManager.onAdExpandedEvent += AdExpanded;
		AmazonAdsManager.onAdCollapsedEvent += AdCollapsed;
		gameObject.AddComponent<AmazonAdsManager>();
		
		// init gets this object's name, where AmazonAdsManager now sits, so the handlers must be
		// hooked before the plugin can call back.
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name, appKey);
		new AndroidJavaClass(PluginClass).CallStatic("loadInterstitial");
	}

	public bool IsCached
	{
		get
		{
			return isCached;
		}
	}

	public bool IsAdShowed
	{
		get
		{
			return isAdShow;
		}
	}

	public bool IsBannerShowed
	{
		get
		{
			return isBannerShow;
		}
	}

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen, AdType.small };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// Shows the loaded interstitial; without one a new one is loaded and the request is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (!isProviderEnable || type != AdType.fullscreen)
			return false;
		if (!isCached)
		{
			// isCached turns true only when the load callback arrives, so a later call can
			// succeed.
			new AndroidJavaClass(PluginClass).CallStatic("loadInterstitial");
			return false;
		}
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
		// Stays true until the collapse callback clears it.
		isAdShow = true;
		return true;
	}

	/// <summary>
	/// Amazon's ad network has no more-games screen.
	/// </summary>
	public bool ShowMoreGames()
	{
		return false;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if (!isProviderEnable)
			return false;
		new AndroidJavaClass(PluginClass).CallStatic("showBanner", bannerPosition.ToString());
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		new AndroidJavaClass(PluginClass).CallStatic("hideBanner");
		isBannerShow = false;
		OnBannerHide();
		return true;
	}

}
