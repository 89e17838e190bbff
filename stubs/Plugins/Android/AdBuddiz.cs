// Stand-in for the AdBuddiz ad network's Java plugin (outside code that can't be had): it keeps
// the adapter's object and publisher key, caches an interstitial for a non-empty key and answers
// the adapter's object a frame later; the player closes a shown interstitial.
using UnityEngine;

[JavaClass("com.plugins.adbuddiz.AdBuddizPlugin")]
public static class AdBuddizPlugin
{
	static string listener;
	static string appKey;
	static bool cached;

	public static void initWithAppKey(string objectName, string key)
	{
		listener = objectName;
		appKey = key;
		Debug.Log("AdBuddiz: started with key " + key);
	}

	public static void cacheInterstitial()
	{
		if (string.IsNullOrEmpty(appKey))
		{
			Debug.Log("AdBuddiz: no key, interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "didFailToLoadInterstitialEvent", "");
			return;
		}
		Debug.Log("AdBuddiz: interstitial cached");
		cached = true;
		UnityPlayer.UnitySendMessage(listener, "didCacheInterstitialEvent", "");
	}

	public static void showInterstitial()
	{
		if (!cached)
		{
			Debug.Log("AdBuddiz: no interstitial cached");
			UnityPlayer.UnitySendMessage(listener, "didFailToLoadInterstitialEvent", "");
			return;
		}
		cached = false;
		Debug.Log("AdBuddiz: interstitial shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("AdBuddiz: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "didFinishInterstitialEvent", "");
		});
	}
}
