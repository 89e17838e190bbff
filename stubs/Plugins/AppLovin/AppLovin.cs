// Stand-in for the AppLovin ad network's iOS binding (outside code that can't be had): it keeps the
// adapter's object, the SDK key and the reward of a watched video (which a device has from the
// network's dashboard, here from the adapter's ids), loads an interstitial or a video for a
// non-empty key and answers the adapter's object a frame later; the player closes a shown
// interstitial and finishes or closes a shown video.
using UnityEngine;

public static class AppLovinBinding
{
	static string listener;
	static string sdkKey;
	static int videoPoints;
	static bool interstitialCached;
	static bool interstitialShown;
	static bool videoCached;

	public static void Init(string objectName, string key, int points)
	{
		listener = objectName;
		sdkKey = key;
		videoPoints = points;
		Debug.Log("AppLovin: started with key " + key);
	}

	public static void CacheInterstitial()
	{
		if (string.IsNullOrEmpty(sdkKey))
		{
			Debug.Log("AppLovin: no key, interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "");
			return;
		}
		Debug.Log("AppLovin: interstitial loaded");
		interstitialCached = true;
		UnityPlayer.UnitySendMessage(listener, "InterestitalDidLoad", "");
	}

	public static void ShowInterstitial()
	{
		if (!interstitialCached)
		{
			Debug.Log("AppLovin: no interstitial loaded");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "");
			return;
		}
		interstitialCached = false;
		interstitialShown = true;
		Debug.Log("AppLovin: interstitial shown");
		SdkAnswers.Later(HideInterstitial);
	}

	/// <summary>The player's close a frame after the show, or the app's own.</summary>
	public static void HideInterstitial()
	{
		if (!interstitialShown)
			return;
		interstitialShown = false;
		Debug.Log("AppLovin: interstitial hidden");
		UnityPlayer.UnitySendMessage(listener, "AdWasHidden", "");
	}

	public static void CacheVideo()
	{
		if (string.IsNullOrEmpty(sdkKey))
		{
			Debug.Log("AppLovin: no key, video failed to load");
			UnityPlayer.UnitySendMessage(listener, "VideoAdDidFail", "");
			return;
		}
		Debug.Log("AppLovin: video loaded");
		videoCached = true;
		UnityPlayer.UnitySendMessage(listener, "VideoAdDidLoad", "");
	}

	/// <summary>The reward goes with a video watched to its end; a closed one ends with none.</summary>
	public static void ShowVideo()
	{
		if (!videoCached)
		{
			Debug.Log("AppLovin: no video loaded");
			UnityPlayer.UnitySendMessage(listener, "VideoAdDidFail", "");
			return;
		}
		videoCached = false;
		VideoScreen.Show("AppLovin",
			() => UnityPlayer.UnitySendMessage(listener, "VideoPlaybackEnd", videoPoints.ToString()),
			() => UnityPlayer.UnitySendMessage(listener, "VideoPlaybackEnd", ""));
	}
}
