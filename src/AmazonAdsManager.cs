using System;
using UnityEngine;

public class AmazonAdsManager : MonoBehaviour
{
	/// <summary>
	/// Not raised by any code here.
	/// </summary>
	public static event System.Action onAdLoadedEvent;

	void Awake()
	{
	}

	/// <summary>
	/// Handlers are named to match incoming native callback messages and currently ignore them.
	/// </summary>
	public void onAdCollapsed(string parameter)
	{
	}

	public void onAdExpanded(string parameter)
	{
	}

	public void onAdFailedToLoad(string parameter)
	{
	}

	public void onAdLoaded(string parameter)
	{
	}
}
