// Stand-in for the AdMob SDK's Unity side and its cross-promotion (outside code that can't be
// had): it keeps whether an interstitial and a banner are showing, and answers as the device
// would, a frame later: the player closes the interstitial and the cross-promotion.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdmobForUnity
{
	public static class AdMobManager
	{
		public static event Action fullScreenAdFailedToLoadEvent;
		public static event Action fullScreenAdDismissedEvent;

		public static bool IsInterstitialShowing { get; private set; }
		public static bool IsBannerShowing { get; private set; }

		public static void ShowInterstitial(string placement)
		{
			Debug.Log("AdMob: interstitial " + placement + " shown");
			IsInterstitialShowing = true;
			SdkAnswers.Later(() =>
			{
				IsInterstitialShowing = false;
				Debug.Log("AdMob: interstitial closed");
				if (fullScreenAdDismissedEvent != null) fullScreenAdDismissedEvent();
			});
		}

		public static void ShowBanner(string position)
		{
			Debug.Log("AdMob: banner shown at " + position);
			IsBannerShowing = true;
		}

		public static void HideBanner()
		{
			Debug.Log("AdMob: banner hidden");
			IsBannerShowing = false;
		}
	}

	public static class CrossPromotion
	{
		public static event Action onCloseEvent;

		public static void Show(string placement)
		{
			Debug.Log("CrossPromotion: more games " + placement + " shown");
			SdkAnswers.Later(() =>
			{
				Debug.Log("CrossPromotion: closed");
				if (onCloseEvent != null) onCloseEvent();
			});
		}
	}
}

/// <summary>Runs the SDK stand-ins' answers on the next frame, as a device's callbacks come.</summary>
public class SdkAnswers : MonoBehaviour
{
	static SdkAnswers runner;
	readonly List<Action> answers = new List<Action>();

	public static void Later(Action answer)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("SdkAnswers");
			DontDestroyOnLoad(go);
			runner = go.AddComponent<SdkAnswers>();
		}
		runner.answers.Add(answer);
	}

	void Update()
	{
		List<Action> due = new List<Action>(answers);
		answers.Clear();
		foreach (Action answer in due) answer();
	}
}
