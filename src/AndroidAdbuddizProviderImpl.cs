using UnityEngine;

/// <summary>
/// The AdBuddiz provider's answers to the ad manager: it shows a cached interstitial and nothing else.
/// </summary>
public partial class AndroidAdbuddizProvider
{
	const string providerNameID = "abz";
	const string PluginClass = "com.plugins.adbuddiz.AdBuddizPlugin";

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
	/// An interstitial is shown once the plugin has cached one; until then a new one is asked for
	/// and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			requestInterstitial();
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
		return false;
	}

	public bool HideBanner()
	{
		return false;
	}
}
