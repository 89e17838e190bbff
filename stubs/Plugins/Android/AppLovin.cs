// Stand-in for the AppLovin ad network's Java plugin (outside code that can't be had): it keeps
// the adapter's object and SDK key, loads an interstitial for a non-empty key and answers the
// adapter's object a frame later; the player closes a shown interstitial.
using UnityEngine;

[JavaClass("com.plugins.applovin.AppLovinPlugin")]
public static class AppLovinPlugin
{
	static string listener;
	static string sdkKey;
	static bool cached;

	public static void initWithAppID(string objectName, string appId)
	{
		listener = objectName;
		sdkKey = appId;
		Debug.Log("AppLovin: started with key " + appId);
	}

	public static void cacheInterstitial()
	{
		if (string.IsNullOrEmpty(sdkKey))
		{
			Debug.Log("AppLovin: no key, interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "");
			return;
		}
		Debug.Log("AppLovin: interstitial loaded");
		cached = true;
		UnityPlayer.UnitySendMessage(listener, "AdDidLoad", "");
	}

	public static void showInterstitial()
	{
		if (!cached)
		{
			Debug.Log("AppLovin: no interstitial loaded");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "");
			return;
		}
		cached = false;
		Debug.Log("AppLovin: interstitial shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("AppLovin: interstitial hidden");
			UnityPlayer.UnitySendMessage(listener, "AdWasHidden", "");
		});
	}
}
