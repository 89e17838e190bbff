// Stand-in for Prime31's Flurry plugin for iOS (outside code that can't be had): its error record
// and the Flurry binding. It keeps the API key, whether a session is open and which ad spaces have
// an ad fetched, and answers through its events a frame later: with a non-empty key and space a
// fetched ad loads (its data, then its video), else the load fails. A shown video ad stays on the
// video screen until the player finishes it (the playback ends, with the seconds played) or closes
// it early; either way the player then taps the ad's close button.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	/// <summary>An error a Prime31 plugin reports; a success reports none (null).</summary>
	public class P31Error
	{
	}

	public static class FlurryBinding
	{
		public static event Action<P31Error> videoCachedEvent;
		public static event Action<string, float> videoPlayerFinishedEvent;
		public static event Action<string> dataLoadSuccessEvent;
		public static event Action<string> dataLoadFailedEvent;
		public static event Action<string> clickedEvent;
		public static event Action<string> mraidCloseButtonTappedEvent;

		static string apiKey;
		static bool isSessionOpen;
		static readonly HashSet<string> fetchedSpaces = new HashSet<string>();

		public static void startSession(string key)
		{
			apiKey = key;
			isSessionOpen = true;
			Debug.Log("Flurry: session started for " + key);
		}

		public static void logEvent(string eventName)
		{
			Debug.Log("Flurry: event " + eventName);
		}

		public static void logEvent(string eventName, Dictionary<string, string> parameters)
		{
			Debug.Log("Flurry: event " + eventName + " (" + parameters.Count + " parameters)");
		}

		public static void fetchAdForSpace(string space)
		{
			SdkAnswers.Later(() =>
			{
				if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(space))
				{
					Debug.Log("Flurry: ad for space " + space + " failed to load");
					if (dataLoadFailedEvent != null) dataLoadFailedEvent(space);
					return;
				}
				fetchedSpaces.Add(space);
				Debug.Log("Flurry: ad for space " + space + " loaded");
				if (dataLoadSuccessEvent != null) dataLoadSuccessEvent(space);
				if (videoCachedEvent != null) videoCachedEvent(null);
			});
		}

		public static bool isAdAvailableForSpace(string space)
		{
			return fetchedSpaces.Contains(space);
		}

		public static void displayAdForSpace(string space)
		{
			fetchedSpaces.Remove(space);
			float start = Time.realtimeSinceStartup;
			VideoScreen.Show("Flurry",
				() =>
				{
					if (videoPlayerFinishedEvent != null) videoPlayerFinishedEvent(space, Time.realtimeSinceStartup - start);
					Close(space);
				},
				() => Close(space));
		}

		static void Close(string space)
		{
			Debug.Log("Flurry: ad for space " + space + " closed");
			if (mraidCloseButtonTappedEvent != null) mraidCloseButtonTappedEvent(space);
		}
	}
}
