using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

/// <summary>
/// Flurry adapter that serves ads and rewarded video and also logs analytics events.
/// </summary>
public class IOSFlurryProvider : MonoBehaviour, IAdsProvider, IVideoAds
{
	private bool isProviderEnable;

	private bool showVideo;

	private string videoSpace;

	/// <summary>
	/// These delegates are static, so every instance of this class shares them.
	/// </summary>
	private static Action<P31Error> videoCachedEvent;

	private static Action<string, float> videoPlayerFinishedEvent;

	private static Action<string> dataLoadSuccessEvent;

	private static Action<string> dataLoadFailedEvent;

	private static Action<string> clickedEvent;

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction ProviderMakePauseEvent;

	public event AdAction AdFailEvent;

	public event AdAction EndOfAdEvent;

	public event AdAction EndOfMoreGamesEvent;

	public event AdAction BannerHideEvent;

	public event AdAction BannerIsNotShownEvent;

	public event AdActionInt VideoWatchedWithSuccessEvent;

	public event AdAction FailWhileWathchingVideoEvent;

	public event AdAction VideoWatchingCaneceledEvent;

	public event AdAction FailWhileVideoCachingEvent;

	public event AdAction SuccessWhileVideoCachingEvent;

	/// <summary>
	/// Overloads: one logs the event name alone, the other logs it with string key/value
	/// parameters.
	/// </summary>
	public void LogEvent(string eventName)
	{
	}

	public void LogEvent(string eventName, Dictionary<string, string> parameters)
	{
	}

	/// <summary>
	/// InitNormal takes the same arguments as Initialize(Transform, string[]) but is a separate
	/// entry point.
	/// </summary>
	public void InitNormal(Transform parent, string[] ids)
	{
	}

	public void Initialize(Transform parent, string[] ids)
	{
	}

	public void Initialize(string[] ids)
	{
	}

	public bool IsProviderEnable
	{
		set
		{
		}
	}

	private void OnVideoWatchingCaneceled()
	{
	}

	private void OnVideoWatchedWithSuccess(int points)
	{
	}

	private void OnFailWhileWathchingVideo()
	{
	}

	private void OnFailWhileVideoCaching()
	{
	}

	private void OnSuccessWhileVideoCaching()
	{
	}

	public void CacheVideoForCoin()
	{
	}

	public void ShowVideoForCoin()
	{
	}

	/// <summary>
	/// Static, so this handler can be stored in the static videoCachedEvent without capturing an
	/// instance.
	/// </summary>
	private static void videoCachedForSpace(P31Error error)
	{
	}

	private static void videoPlayerFinishedPlaying(string adSpace, float lengthPlayed)
	{
	}

	/// <summary>
	/// Instance method, unlike the static video callbacks around it, so it can reach per-instance
	/// fields.
	/// </summary>
	private void dataLoadSuccessForSpace(string space)
	{
	}

	private void dataLoadFailedForSpace(string space)
	{
	}

	private static void clickedPlayingVideoAd(string space)
	{
	}

	private static void videoPlayerDidStart(string s)
	{
	}

	private static void videoPlayerDidDisappear(string s)
	{
	}

	/// <summary>
	/// The name matches the MRAID close action, which fires when the close button of a rich-media
	/// ad is tapped.
	/// </summary>
	private void mraidCloseButtonTapped(string s)
	{
	}
}
