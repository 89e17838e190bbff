using UnityEngine;

/// <summary>
/// The AdMob provider's answers to the ad manager and the plugin's report of a loaded interstitial.
/// </summary>
public partial class AndroidAdMobProvider
{
	const string providerNameID = "adm";
	const string PluginClass = "com.plugins.admob.AdMobPlugin";

	public bool IsCached
	{
		get { return isCached; }
	}

	public bool IsAdShowed
	{
		get { return isAdShowed; }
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
	/// An interstitial is shown once the plugin has loaded one; until then a new load is asked for
	/// and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen)
			return false;
		if (!isCached)
		{
			nativeInterstitialMake_Request(false);
			return false;
		}
		isAdShowed = true;
		OnShowAd();
		showInterstitial();
		return true;
	}

	public bool ShowMoreGames()
	{
		return false;
	}

	void InterstitialCached(string message)
	{
		isCached = true;
	}

	void InterstitialFailedToLoad(string message)
	{
		isCached = false;
		OnAdFail();
	}
}
