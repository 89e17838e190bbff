// Stand-in for the Amazon ad network's Java plugin (outside code that can't be had): it keeps the
// adapter's object name, the app key, whether an interstitial is loaded and whether a banner shows,
// and answers the adapter's object a frame later: with a non-empty app key an interstitial loads
// (onAdLoaded) and a banner shows, with an empty one they fail (onAdFailedToLoad, ShowBannerFail);
// a shown interstitial expands (onAdExpanded) and collapses (onAdCollapsed) when the player closes
// it a frame later.
using UnityEngine;

[JavaClass("com.plugins.amazonads.AmazonAdsPlugin")]
public static class AmazonAdsPlugin
{
	static string listener;
	static string appKey;
	static bool isInterstitialLoaded;
	static bool isBannerShown;

	public static void init(string objectName, string key)
	{
		listener = objectName;
		appKey = key;
		Debug.Log("AmazonAds: init for " + objectName);
	}

	public static void loadInterstitial()
	{
		isInterstitialLoaded = !string.IsNullOrEmpty(appKey);
		if (!isInterstitialLoaded)
		{
			Debug.Log("AmazonAds: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "onAdFailedToLoad", "no app key");
			return;
		}
		Debug.Log("AmazonAds: interstitial loaded");
		UnityPlayer.UnitySendMessage(listener, "onAdLoaded", "");
	}

	public static void showInterstitial()
	{
		isInterstitialLoaded = false;
		Debug.Log("AmazonAds: interstitial shown");
		UnityPlayer.UnitySendMessage(listener, "onAdExpanded", "");
		SdkAnswers.Later(() =>
		{
			Debug.Log("AmazonAds: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "onAdCollapsed", "");
		});
	}

	public static void showBanner(string position)
	{
		if (string.IsNullOrEmpty(appKey))
		{
			Debug.Log("AmazonAds: banner failed to load");
			UnityPlayer.UnitySendMessage(listener, "ShowBannerFail", "no app key");
			return;
		}
		isBannerShown = true;
		Debug.Log("AmazonAds: banner shown at " + position);
	}

	public static void hideBanner()
	{
		isBannerShown = false;
		Debug.Log("AmazonAds: banner hidden");
	}
}
