// Stand-in for the Tapjoy ad network's iOS SDK (outside code that can't be had): it keeps the
// adapter's object name, the app id and the cached video placement, and answers the adapter's object
// a frame later: a non-empty placement loads, an empty one fails; a shown video stays on the video
// screen until the player finishes or closes it; the offer wall is closed by the player a frame
// later with no offer done, so no points.
using UnityEngine;

public static class TapjoyBinding
{
	static string listener;
	static string appId;
	static string cachedPlacement;

	public static void Connect(string objectName, string id)
	{
		listener = objectName;
		appId = id;
		Debug.Log("Tapjoy: connect " + id + " for " + objectName);
	}

	public static void RequestContent(string placement)
	{
		if (string.IsNullOrEmpty(placement))
		{
			cachedPlacement = null;
			Debug.Log("Tapjoy: video failed to load");
			UnityPlayer.UnitySendMessage(listener, "ContentRequestFailed", "");
			return;
		}
		cachedPlacement = placement;
		Debug.Log("Tapjoy: video " + placement + " cached");
		UnityPlayer.UnitySendMessage(listener, "ContentIsReady", placement);
	}

	public static void ShowContent(string placement)
	{
		cachedPlacement = null;
		VideoScreen.Show("Tapjoy",
			() => UnityPlayer.UnitySendMessage(listener, "VideoDidComplete", placement),
			() => UnityPlayer.UnitySendMessage(listener, "VideoDidClose", placement));
	}

	public static void ShowOffers()
	{
		if (string.IsNullOrEmpty(appId))
		{
			Debug.Log("Tapjoy: offer wall failed, not connected");
			UnityPlayer.UnitySendMessage(listener, "OffersDidFail", "not connected");
			return;
		}
		Debug.Log("Tapjoy: offer wall shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("Tapjoy: offer wall closed, 0 points earned");
			UnityPlayer.UnitySendMessage(listener, "OffersDidClose", "0");
		});
	}
}
