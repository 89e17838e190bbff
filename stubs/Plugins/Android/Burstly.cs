// Stand-in for the Burstly ad network's Java plugin (outside code that can't be had): it keeps the
// adapter's object, the interstitial id and whether a banner shows, loads an interstitial for a
// non-empty id and answers the adapter's one callback a frame later with the message texts it
// matches; the player closes a shown interstitial.
using UnityEngine;

[JavaClass("com.plugins.burstly.BurstlyPlugin")]
public static class BurstlyPlugin
{
	const string Callback = "BurstlyCallback";

	static string listener;
	static string interstitialId;
	static bool cached;
	static bool bannerShown;

	public static void init(string objectName, string id)
	{
		listener = objectName;
		interstitialId = id;
		Debug.Log("Burstly: started with interstitial " + id);
	}

	public static void cacheInterstitial()
	{
		if (string.IsNullOrEmpty(interstitialId))
		{
			Debug.Log("Burstly: no id, interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Insterstitial Ad Failed to Load");
			return;
		}
		Debug.Log("Burstly: interstitial " + interstitialId + " received");
		cached = true;
		UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Interstitial Ad Received");
	}

	public static void showInterstitial()
	{
		if (!cached)
		{
			Debug.Log("Burstly: no interstitial received");
			UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Interstitial Ad Failed to Show");
			return;
		}
		cached = false;
		Debug.Log("Burstly: interstitial " + interstitialId + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("Burstly: interstitial dismissed");
			UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Interstitial Ad Dismissed");
		});
	}

	public static void createBanner(string id, int position)
	{
		if (string.IsNullOrEmpty(id))
		{
			Debug.Log("Burstly: no id, banner failed to load");
			UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Banner Ad Failed to Load");
			return;
		}
		bannerShown = true;
		Debug.Log("Burstly: banner " + id + " shown at position " + position);
		UnityPlayer.UnitySendMessage(listener, Callback, "Burstly Banner Ad Received");
	}

	public static void hideBanner()
	{
		bannerShown = false;
		Debug.Log("Burstly: banner hidden");
	}
}
