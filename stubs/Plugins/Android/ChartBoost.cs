// Stand-in for the ChartBoost ad network's Java plugin (outside code that can't be had): it keeps
// the adapter's object name, the app id and whether an interstitial is cached, and answers the
// adapter's object a frame later, naming the location ("Default" where none is given): with a
// non-empty app id an interstitial caches and the more-apps screen opens, with an empty one they
// fail to load; the player closes a shown interstitial and the more-apps screen.
using UnityEngine;

[JavaClass("com.plugins.chartboost.ChartBoostPlugin")]
public static class ChartBoostPlugin
{
	const string DefaultLocation = "Default";

	static string listener;
	static string appId;
	static bool isInterstitialCached;

	public static void init(string objectName, string id, string appSignature)
	{
		listener = objectName;
		appId = id;
		Debug.Log("ChartBoost: init app " + id + " for " + objectName);
	}

	public static void cacheInterstitial()
	{
		isInterstitialCached = !string.IsNullOrEmpty(appId);
		if (!isInterstitialCached)
		{
			Debug.Log("ChartBoost: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "didFailToLoadInterstitialEvent", DefaultLocation);
			return;
		}
		Debug.Log("ChartBoost: interstitial cached");
		UnityPlayer.UnitySendMessage(listener, "didCacheInterstitialEvent", DefaultLocation);
	}

	public static void showInterstitial()
	{
		isInterstitialCached = false;
		Debug.Log("ChartBoost: interstitial shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("ChartBoost: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "didFinishInterstitialEvent", DefaultLocation);
		});
	}

	public static void showMoreApps()
	{
		showMoreApps(DefaultLocation);
	}

	public static void showMoreApps(string location)
	{
		if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(location))
		{
			Debug.Log("ChartBoost: more apps failed to load");
			UnityPlayer.UnitySendMessage(listener, "didFailToLoadMoreAppsEvent", "");
			return;
		}
		Debug.Log("ChartBoost: more apps " + location + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("ChartBoost: more apps closed");
			UnityPlayer.UnitySendMessage(listener, "didFinishMoreAppsEvent", location);
		});
	}
}
