// Stand-in for the AdColony ad network's iOS binding (outside code that can't be had): it keeps the
// app id and the zone the adapter configured, with the zone's currency reward (which a device has
// from the network's dashboard, here from the adapter's ids); the zone has its video a frame after
// a configure with a non-empty app id and zone, and again a frame after each video. A shown video
// is the player's to finish or close; the answers go to the delegates the adapter set.
using System;
using UnityEngine;

public static class AdColonyBinding
{
	/// <summary>After every video: whether it was shown.</summary>
	public static Action<bool> OnVideoFinished;
	/// <summary>After a video of a currency zone: whether it was watched to the end, the currency and the amount earned.</summary>
	public static Action<bool, string, int> OnV4VCResult;

	static string appId;
	static string zone;
	static string currencyName;
	static int currencyAmount;
	static bool available;

	public static void Configure(string app, string zoneId, string currency, int amount)
	{
		appId = app;
		zone = zoneId;
		currencyName = currency;
		currencyAmount = amount;
		available = false;
		Debug.Log("AdColony: configured app " + app + ", zone " + zoneId);
		Load();
	}

	static void Load()
	{
		if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(zone))
		{
			Debug.Log("AdColony: no app id or zone, no video");
			return;
		}
		SdkAnswers.Later(() =>
		{
			available = true;
			Debug.Log("AdColony: video of zone " + zone + " loaded");
		});
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return available && zoneId == zone;
	}

	public static void ShowVideoAd(string zoneId)
	{
		if (!IsVideoAvailable(zoneId))
		{
			Debug.Log("AdColony: no video in zone " + zoneId);
			SdkAnswers.Later(() => Answer(false, false));
			return;
		}
		available = false;
		VideoScreen.Show("AdColony", () => Answer(true, true), () => Answer(true, false));
	}

	static void Answer(bool shown, bool watched)
	{
		if (OnVideoFinished != null) OnVideoFinished(shown);
		if (shown && !string.IsNullOrEmpty(currencyName) && OnV4VCResult != null)
			OnV4VCResult(watched, currencyName, watched ? currencyAmount : 0);
		if (shown)
			Load();
	}
}
