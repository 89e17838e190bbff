// Stand-in for the mNectar ad network's native side as the mNectar provider reaches it (outside
// code that can't be had). It keeps the object to answer and whether an interstitial is cached,
// and answers that object through UnitySendMessage a frame later: a non-empty ad unit loads, an
// empty one fails, and the player closes a shown interstitial.
using UnityEngine;

public static class MNectarBinding
{
	static string listener;
	static string adUnitId;
	static bool isInterstitialCached;

	public static void Init(string objectName)
	{
		listener = objectName;
		Debug.Log("mNectar: init for " + objectName);
	}

	public static void CacheInterstitial(string id)
	{
		adUnitId = id;
		isInterstitialCached = !string.IsNullOrEmpty(id);
		if (!isInterstitialCached)
		{
			Debug.Log("mNectar: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "InterstitialFailed", "");
			return;
		}
		Debug.Log("mNectar: interstitial " + id + " cached");
		UnityPlayer.UnitySendMessage(listener, "InterstitialLoaded", id);
	}

	public static void ShowInterstitial(string id)
	{
		isInterstitialCached = false;
		Debug.Log("mNectar: interstitial " + id + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("mNectar: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "InterstitialDismissed", id);
		});
	}
}
