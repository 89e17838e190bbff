using UnityEngine;

/// <summary>
/// The AppLovin provider's answers to the ad manager: it shows a cached interstitial and nothing else.
/// </summary>
public partial class AndroidAppLovinProvider
{
	const string providerNameID = "apl";
	const string PluginClass = "com.plugins.applovin.AppLovinPlugin";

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
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// An interstitial is shown once the plugin has loaded one; until then a new one is asked for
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
