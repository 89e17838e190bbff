using UnityEngine;

/// <summary>
/// The Burstly provider's answers to the ad manager and its calls into the Java plugin.
/// </summary>
public partial class AndroidBurstlyProvider
{
	const string providerNameID = "bst";
	const string PluginClass = "com.plugins.burstly.BurstlyPlugin";

	public bool IsCached
	{
		get { return isCached; }
	}

	public bool IsAdShowed
	{
		get { return isAdShow; }
	}

	public bool IsBannerShowed
	{
		get { return isBannerShow; }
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
	/// An interstitial is shown once the plugin has received one; until then a new one is asked
	/// for and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			nativeCacheInterstitial();
			return false;
		}
		ShowInterstitial();
		isAdShow = true;
		return true;
	}

	public bool ShowMoreGames()
	{
		return false;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if (!isProviderEnable)
			return false;
		CreateBanner(bannerPosition);
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		nativeHideBanner();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}

	#region native calls

	void nativeInit(string interstitialId)
	{
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name, interstitialId);
	}

	void nativeCacheInterstitial()
	{
		new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial");
	}

	void nativeShowInterstitial()
	{
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
	}

	void nativeCreateBanner(string bannerId, int position)
	{
		new AndroidJavaClass(PluginClass).CallStatic("createBanner", bannerId, position);
	}

	void nativeHideBanner()
	{
		new AndroidJavaClass(PluginClass).CallStatic("hideBanner");
	}

	#endregion
}
