// Stand-in for the iAd framework's native side as the iAd provider reaches it (outside code that
// can't be had; iAd takes no ids). It keeps the object to answer, whether an interstitial is loaded
// and whether the banner shows, and answers that object through UnitySendMessage a frame later: a
// requested interstitial loads, and the player closes a shown one.
using UnityEngine;

public static class IAdBinding
{
	static string listener;
	static bool isInterstitialLoaded;
	static bool isBannerShown;

	public static void Init(string objectName)
	{
		listener = objectName;
		Debug.Log("iAd: init for " + objectName);
	}

	public static void CacheInterstitial()
	{
		isInterstitialLoaded = true;
		Debug.Log("iAd: interstitial loaded");
		UnityPlayer.UnitySendMessage(listener, "SuccessfullLoadInterestitial", "");
	}

	public static void ShowInterstitial()
	{
		isInterstitialLoaded = false;
		Debug.Log("iAd: interstitial shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("iAd: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "FinishInterestitial", "");
		});
	}

	public static void ShowBanner(int position)
	{
		isBannerShown = true;
		Debug.Log("iAd: banner shown at position " + position);
	}

	public static void HideBanner()
	{
		isBannerShown = false;
		Debug.Log("iAd: banner hidden");
	}
}
