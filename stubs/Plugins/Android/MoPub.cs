// Stand-in for the MoPub ad network's Java plugin (outside code that can't be had): it keeps the
// adapter's object name, the requested interstitial and the shown banner, and answers the
// adapter's object a frame later: a non-empty id loads, an empty one fails (a banner without an
// id does not show), the player closes a shown interstitial.
using UnityEngine;

[JavaClass("com.plugins.mopub.MoPubPlugin")]
public static class MoPubPlugin
{
	static string listener;
	static string interstitialId;
	static bool isInterstitialCached;
	static bool isBannerShown;

	public static void init(string objectName)
	{
		listener = objectName;
		Debug.Log("MoPub: init for " + objectName);
	}

	public static void requestInterstitial(string id)
	{
		interstitialId = id;
		isInterstitialCached = !string.IsNullOrEmpty(id);
		if (!isInterstitialCached)
		{
			Debug.Log("MoPub: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "InterstitialFailedToLoad", "");
			return;
		}
		Debug.Log("MoPub: interstitial " + id + " loaded");
		UnityPlayer.UnitySendMessage(listener, "InterstitialLoaded", id);
	}

	public static void showInterstitial()
	{
		Debug.Log("MoPub: interstitial " + interstitialId + " shown");
		isInterstitialCached = false;
		SdkAnswers.Later(() =>
		{
			Debug.Log("MoPub: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "InterstitialDismissed", interstitialId);
		});
	}

	public static void showBanner(string id, int position)
	{
		if (string.IsNullOrEmpty(id))
		{
			Debug.Log("MoPub: banner failed to load");
			UnityPlayer.UnitySendMessage(listener, "ShowBannerFail", "no banner id");
			return;
		}
		isBannerShown = true;
		Debug.Log("MoPub: banner " + id + " shown at position " + position);
	}

	public static void hideBanner()
	{
		isBannerShown = false;
		Debug.Log("MoPub: banner hidden");
	}
}
