// Stand-in for the Vungle ad network's iOS SDK (outside code that can't be had): it keeps the
// adapter's object name, the app id and whether the app's video is cached, and answers the adapter's
// object a frame later: with an app id the video loads, without one it fails; a played video stays
// on the video screen until the player finishes it (the playback ends, the ad hides watched) or
// closes it (the ad hides unwatched and the watching is cancelled); then the next video loads.
using UnityEngine;

public static class VungleBinding
{
	static string listener;
	static string appId;
	static bool cached;

	public static void Start(string objectName, string id)
	{
		listener = objectName;
		appId = id;
		Debug.Log("Vungle: start " + id + " for " + objectName);
	}

	public static void CacheVideo()
	{
		if (string.IsNullOrEmpty(appId))
		{
			cached = false;
			Debug.Log("Vungle: video failed to load");
			UnityPlayer.UnitySendMessage(listener, "VideoAdDidFail", "no app id");
			return;
		}
		cached = true;
		Debug.Log("Vungle: video cached");
		UnityPlayer.UnitySendMessage(listener, "VideoAdDidLoad", appId);
	}

	public static void PlayAd()
	{
		if (!cached)
		{
			Debug.Log("Vungle: no video to play");
			UnityPlayer.UnitySendMessage(listener, "AdDidFail", "no video");
			return;
		}
		cached = false;
		UnityPlayer.UnitySendMessage(listener, "AdWasDisplayed", "");
		UnityPlayer.UnitySendMessage(listener, "VideoPlaybackBegin", "");
		VideoScreen.Show("Vungle",
			() =>
			{
				UnityPlayer.UnitySendMessage(listener, "VideoPlaybackEnd", "");
				UnityPlayer.UnitySendMessage(listener, "AdWasHidden", "1");
				CacheVideo();
			},
			() =>
			{
				UnityPlayer.UnitySendMessage(listener, "AdWasHidden", "0");
				UnityPlayer.UnitySendMessage(listener, "OnVideoWatchingCaneceled", "");
				CacheVideo();
			});
	}
}
