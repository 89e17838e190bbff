using UnityEngine;

/// <summary>
/// The ChartBoost provider's answers to the ad manager and its cache and more-apps plugin calls.
/// </summary>
public partial class AndroidChartBoostProvider
{
	const string providerNameID = "cb";
	const string PluginClass = "com.plugins.chartboost.ChartBoostPlugin";

	public bool IsCached
	{
		get { return isCached; }
	}

	public bool IsAdShowed
	{
		get { return isAdShow; }
	}

	/// <summary>
	/// ChartBoost shows no banners.
	/// </summary>
	public bool IsBannerShowed
	{
		get { return false; }
	}

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// A cached interstitial is shown; without one a new cache is asked for and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			CacheInterstitial();
			return false;
		}
		ShowInterstitial();
		isAdShow = true;
		return true;
	}

	/// <summary>
	/// The more-apps screen opens at its location where the config names one.
	/// </summary>
	public bool ShowMoreGames()
	{
		if (!isProviderEnable)
			return false;
		if (getMoreGamesWithLocation)
			new AndroidJavaClass(PluginClass).CallStatic("showMoreApps", moreGamesLocation);
		else
			new AndroidJavaClass(PluginClass).CallStatic("showMoreApps");
		isAdShow = true;
		return true;
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		return false;
	}

	public bool HideBanner()
	{
		return false;
	}

	void CacheInterstitial()
	{
		new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial");
	}

	void ProviderMakePause()
	{
		ProviderMakePauseEvent();
	}
}
