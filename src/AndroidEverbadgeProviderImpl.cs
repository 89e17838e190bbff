using UnityEngine;

/// <summary>
/// The Everbadge provider's answers to the ad manager and the plugin's report of a closed or failed badge.
/// </summary>
public partial class AndroidEverbadgeProvider
{
	const string providerNameID = "evb";
	const string PluginClass = "com.plugins.everbadge.EverbadgePlugin";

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
	/// The badge is the provider's full-screen ad; the plugin loads it when it is shown.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		ShowEverbadge();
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

	void didFinishEverbadgeEvent(string message)
	{
		isAdShow = false;
		OnEndOfAd();
	}

	void didFailToShowEverbadgeEvent(string message)
	{
		isAdShow = false;
		OnAdFail();
	}
}
