using System.Collections;
using AdMob;
using UnityEngine;

/// <summary>
/// The iOS AdMob provider's answers to the ad manager, its banner request and the binding's reports
/// on the shown interstitial.
/// </summary>
public partial class IOSAdMobProvider
{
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
			return isAdShowed;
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
	/// The interstitial is shown once CacheInterestitial has marked it cached; until then caching
	/// starts again and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			StartCoroutine(CacheInterestitial());
			return false;
		}
		isAdShowed = true;
		OnShowAd();
		AdMobBinding.ShowInterstitial(gameObject.name, interestitalId, houseInterestitialId);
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
		AdMobBinding.ShowBanner((int)bannerPosition);
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		AdMobBinding.HideBanner();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}

	/// <summary>
	/// The binding takes no location or percentage, so these make the plain requests.
	/// </summary>
	public bool ShowAdWithLocation(string location)
	{
		return ShowAd();
	}

	public bool ShowMoreGamesWithLocation(string location)
	{
		return ShowMoreGames();
	}

	public bool ShowBannerWithLocation(string location, BannerPosition bannerPosition)
	{
		return ShowBanner(bannerPosition);
	}

	public bool ShowPercentageBanner(float percentage, BannerPosition bannerPosition)
	{
		return ShowBanner(bannerPosition);
	}

	public bool ShowPercentageAd(float percentage)
	{
		return ShowAd();
	}

	public bool ShowPercentageMoreGames(float percentage)
	{
		return ShowMoreGames();
	}

	/// <summary>
	/// Requests the banner once; it shows when ShowBanner asks for it.
	/// </summary>
	IEnumerator CacheBanner()
	{
		AdMobBinding.CreateBanner(gameObject.name, bannerId, houseBannerId);
		yield break;
	}

	/// <summary>
	/// The player closed the interstitial; it is used up, so CacheInterestitial marks the next one.
	/// </summary>
	void InterstitialClosed(string message)
	{
		isAdShowed = false;
		isCached = false;
		OnEndOfAd();
	}

	void InterstitialFailed(string message)
	{
		isAdShowed = false;
		isCached = false;
		OnAdFail();
	}
}
