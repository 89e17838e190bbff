// Stand-in for the PlayHaven ad network's iOS SDK (outside code that can't be had): it keeps the
// adapter's object name and the cached interstitial placement, and answers the adapter's object a
// frame later: a non-empty placement loads, an empty one fails, the player closes a shown
// interstitial or more-games placement.
using UnityEngine;

public static class PlayHavenBinding
{
	static string listener;
	static string cachedPlacement;

	public static void Init(string objectName)
	{
		listener = objectName;
		Debug.Log("PlayHaven: init for " + objectName);
	}

	public static void CacheInterstitial(string placement)
	{
		if (string.IsNullOrEmpty(placement))
		{
			cachedPlacement = null;
			Debug.Log("PlayHaven: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "InterstitialFailedToLoad", "");
			return;
		}
		cachedPlacement = placement;
		Debug.Log("PlayHaven: interstitial " + placement + " cached");
		UnityPlayer.UnitySendMessage(listener, "InterstitialCached", placement);
	}

	public static void ShowInterstitial(string placement)
	{
		if (string.IsNullOrEmpty(placement))
		{
			Debug.Log("PlayHaven: interstitial failed to load");
			UnityPlayer.UnitySendMessage(listener, "InterstitialFailedToLoad", "");
			return;
		}
		Debug.Log("PlayHaven: interstitial " + placement + " shown");
		if (placement == cachedPlacement)
			cachedPlacement = null;
		SdkAnswers.Later(() =>
		{
			Debug.Log("PlayHaven: interstitial closed");
			UnityPlayer.UnitySendMessage(listener, "InterstitialDismissed", placement);
		});
	}

	public static void ShowMoreGames(string placement)
	{
		if (string.IsNullOrEmpty(placement))
		{
			Debug.Log("PlayHaven: more games failed to load");
			UnityPlayer.UnitySendMessage(listener, "MoreGamesFailedToLoad", "");
			return;
		}
		Debug.Log("PlayHaven: more games " + placement + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("PlayHaven: more games closed");
			UnityPlayer.UnitySendMessage(listener, "MoreGamesDismissed", placement);
		});
	}
}
