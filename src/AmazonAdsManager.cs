using System;
using UnityEngine;

public class AmazonAdsManager : MonoBehaviour
{
	/// <summary>
	/// Raised when the native side has loaded an interstitial.
	/// </summary>
	public static event System.Action onAdLoadedEvent;
	public static event System.Action onAdFailedToLoadEvent;
	public static event System.Action onAdExpandedEvent;
	public static event System.Action onAdCollapsedEvent;

	void Awake()
	{
	}

	/// <summary>
	/// Handlers are named to match incoming native callback messages; each raises its event.
	/// </summary>
	public void onAdCollapsed(string parameter)
	{
		if (onAdCollapsedEvent != null)
			onAdCollapsedEvent();
	}

	public void onAdExpanded(string parameter)
	{
		if (onAdExpandedEvent != null)
			onAdExpandedEvent();
	}

	public void onAdFailedToLoad(string parameter)
	{
		if (onAdFailedToLoadEvent != null)
			onAdFailedToLoadEvent();
	}

	public void onAdLoaded(string parameter)
	{
		if (onAdLoadedEvent != null)
			onAdLoadedEvent();
	}
}
