// Stand-in for the MdotM ad network's Java plugin (outside code that can't be had): it keeps the
// adapter's object name, the loaded banner and cached interstitial, and answers the adapter's
// object a frame later: a non-empty id loads, an empty one fails, the player closes a shown
// interstitial.
using UnityEngine;

[JavaClass("com.plugins.mdotm.MdotMPlugin")]
public static class MdotMPlugin
{
	static string listener;
	static string bannerId;
	static string interstitialId;
	static bool isBannerLoaded;
	static bool isInterstitialCached;
	static bool isBannerShown;

	public static void init(string objectName)
	{
		listener = objectName;
		Debug.Log("MdotM: init for " + objectName);
	}

	public static void requestBanner(string id)
	{
		bannerId = id;
		isBannerLoaded = !string.IsNullOrEmpty(id);
		if (!isBannerLoaded)
		{
			Debug.Log("MdotM: banner failed to load");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "");
			return;
		}
		Debug.Log("MdotM: banner " + id + " loaded");
		UnityPlayer.UnitySendMessage(listener, "AdDidReceive", "");
	}

	public static void showBanner(int position)
	{
		isBannerShown = true;
		Debug.Log("MdotM: banner " + bannerId + " shown at position " + position);
	}

	public static void hideBanner()
	{
		isBannerShown = false;
		Debug.Log("MdotM: banner hidden");
	}

	public static void cacheInterstitial(string id)
	{
		interstitialId = id;
		isInterstitialCached = !string.IsNullOrEmpty(id);
		if (!isInterstitialCached)
		{
			Debug.Log("MdotM: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "didFailToLoadInterstitialEvent", "");
			return;
		}
		Debug.Log("MdotM: interstitial " + id + " cached");
		UnityPlayer.UnitySendMessage(listener, "didCacheInterstitialEvent", id);
	}

	public static void showInterstitial()
	{
		Debug.Log("MdotM: interstitial " + interstitialId + " shown");
		isInterstitialCached = false;
		SdkAnswers.Later(() =>
		{
			Debug.Log("MdotM: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "didFinishInterstitialEvent", interstitialId);
		});
	}
}
