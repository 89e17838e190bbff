// Stand-in for the Supersonic ad network's iOS binding (outside code that can't be had): it keeps
// the app key, the reward of a watched video (which a device has from the network's dashboard,
// here from the adapter's ids) and how many rewarded videos are ready. A frame after an init with
// a non-empty app key one video is ready, and again a frame after each video; with an empty key
// none. A shown video stays on the video screen until the player finishes it (rewarded, then
// closed) or closes it early (closed only); the answers come through the events.
using System;
using UnityEngine;

namespace com.Supersonic
{
	public static class SupersonicBinding
	{
		/// <summary>The number of rewarded videos ready to show.</summary>
		public static event Action<int> videoAvailabilityChangedEvent;
		/// <summary>A video was watched to the end: the placement and the reward.</summary>
		public static event Action<string, int> videoRewardedEvent;
		public static event Action videoClosedEvent;
		public static event Action<string> videoShowFailedEvent;

		static string appKey;
		static int reward;
		static int availableVideos;

		public static void Init(string key, int rewardAmount)
		{
			appKey = key;
			reward = rewardAmount;
			Debug.Log("Supersonic: init app key " + key);
			Load();
		}

		static void Load()
		{
			if (string.IsNullOrEmpty(appKey))
			{
				Debug.Log("Supersonic: no app key, no video");
				return;
			}
			SdkAnswers.Later(() =>
			{
				availableVideos = 1;
				Debug.Log("Supersonic: video ready");
				if (videoAvailabilityChangedEvent != null) videoAvailabilityChangedEvent(availableVideos);
			});
		}

		public static void ShowRewardedVideo(string placement)
		{
			if (availableVideos == 0)
			{
				Debug.Log("Supersonic: no video to show");
				SdkAnswers.Later(() =>
				{
					if (videoShowFailedEvent != null) videoShowFailedEvent("no video");
				});
				return;
			}
			availableVideos = 0;
			SdkAnswers.Later(() =>
			{
				if (videoAvailabilityChangedEvent != null) videoAvailabilityChangedEvent(0);
			});
			VideoScreen.Show("Supersonic",
				() =>
				{
					if (videoRewardedEvent != null) videoRewardedEvent(placement, reward);
					Closed();
				},
				Closed);
		}

		static void Closed()
		{
			if (videoClosedEvent != null) videoClosedEvent();
			Load();
		}
	}
}
