// Stand-in for the AdMob ad network's Java plugin (outside code that can't be had): it keeps the
// banner and interstitial the adapter made, loads an interstitial for a non-empty id and answers
// the adapter's object a frame later; the player closes a shown interstitial.
using UnityEngine;

[JavaClass("com.plugins.admob.AdMobPlugin")]
public static class AdMobPlugin
{
	static string listener;
	static string bannerId;
	static string interstitialId;
	static int bannerPosition;

	public static void makeBannerLayer(string objectName, string id)
	{
		listener = objectName;
		bannerId = id;
	}

	public static void bannerMakeRequest(bool isIos)
	{
		Debug.Log("AdMob: banner " + bannerId + " requested");
	}

	public static void bannerLayerPosition(int position)
	{
		bannerPosition = position;
	}

	public static void bannerShow()
	{
		if (string.IsNullOrEmpty(bannerId))
		{
			UnityPlayer.UnitySendMessage(listener, "ShowBannerFail", "no banner");
			return;
		}
		Debug.Log("AdMob: banner " + bannerId + " shown at position " + bannerPosition);
	}

	public static void bannerHide()
	{
		Debug.Log("AdMob: banner hidden");
	}

	public static void makeInterstitial(string objectName, string id)
	{
		listener = objectName;
		interstitialId = id;
	}

	public static void interstitialMakeRequest(bool isIos)
	{
		if (string.IsNullOrEmpty(interstitialId))
		{
			UnityPlayer.UnitySendMessage(listener, "InterstitialFailedToLoad", "no id");
			return;
		}
		Debug.Log("AdMob: interstitial " + interstitialId + " loading");
		UnityPlayer.UnitySendMessage(listener, "InterstitialCached", interstitialId);
	}

	public static void interstitialShow()
	{
		Debug.Log("AdMob: interstitial " + interstitialId + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("AdMob: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "OnEndOfAd", "");
		});
	}
}
