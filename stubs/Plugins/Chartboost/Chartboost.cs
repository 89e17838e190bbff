// Stand-in for the Chartboost SDK's Unity side (outside code that can't be had): it shows an
// interstitial and answers as the device would, a frame later, when the player closes it.
using System;
using UnityEngine;

public static class Chartboost
{
	public static event Action didFailToLoadInterstitialEvent;
	public static event Action didDismissInterstitialEvent;

	public static void showInterstitial(string location)
	{
		Debug.Log("Chartboost: interstitial " + location + " shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("Chartboost: interstitial closed");
			if (didDismissInterstitialEvent != null) didDismissInterstitialEvent();
		});
	}
}
