// Stand-in for the Everyplay ad service's iOS binding (outside code that can't be had): it keeps
// the key it was started with and loads its ad itself, a frame after a start with a non-empty key
// and again a frame after each ad. A shown ad is the player's to finish or close; the answers go,
// a frame later, to the delegates the adapter set: the video's completion (skipped or not), then
// the end of the ad.
using System;
using UnityEngine;

public static class EveryplayAdsBinding
{
	/// <summary>The reward item the ad was shown for, and whether the video was skipped.</summary>
	public static Action<string, bool> OnVideoCompleted;
	public static Action OnEndOfImpact;

	static string key;
	static bool ready;

	public static void Init(string appKey)
	{
		key = appKey;
		ready = false;
		Debug.Log("Everyplay: ads started with key " + appKey);
		Load();
	}

	static void Load()
	{
		if (string.IsNullOrEmpty(key))
		{
			Debug.Log("Everyplay: no key, no ad");
			return;
		}
		SdkAnswers.Later(() =>
		{
			ready = true;
			Debug.Log("Everyplay: ad loaded");
		});
	}

	public static bool IsAdReady()
	{
		return ready;
	}

	public static void ShowAd(string rewardItemKey)
	{
		if (!ready)
		{
			Debug.Log("Everyplay: no ad loaded");
			return;
		}
		ready = false;
		VideoScreen.Show("Everyplay", () => Answer(rewardItemKey, false), () => Answer(rewardItemKey, true));
	}

	static void Answer(string rewardItemKey, bool skipped)
	{
		if (OnVideoCompleted != null) OnVideoCompleted(rewardItemKey, skipped);
		if (OnEndOfImpact != null) OnEndOfImpact();
		Load();
	}
}
