// Stand-in for the Chartboost SDK's iOS binding (outside code that can't be had): it keeps the app
// id, which locations have a cached interstitial and which have an in-play ad, and answers through
// its events a frame later, as the device does: with a non-empty app id an interstitial caches (a
// shown one not cached loads at once), the more-apps screen opens and an in-play ad caches; with an
// empty one they fail to load. The player closes a shown interstitial and the more-apps screen, and
// clicks a shown in-play ad.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartBoost
{
	/// <summary>A named place of the game where an ad shows; the known ones are static.</summary>
	public sealed class CBLocation
	{
		static readonly Dictionary<string, CBLocation> byName = new Dictionary<string, CBLocation>();

		public static readonly CBLocation Default = FromName("Default");
		public static readonly CBLocation LobbyHome = FromName("LobbyHome");
		public static readonly CBLocation LobbyLeaderboards = FromName("LobbyLeaderboards");
		public static readonly CBLocation LobbyStore = FromName("LobbyStore");
		public static readonly CBLocation PauseFailLevel = FromName("PauseFailLevel");
		public static readonly CBLocation PauseHome = FromName("PauseHome");
		public static readonly CBLocation PauseLeaderboards = FromName("PauseLeaderboards");
		public static readonly CBLocation PauseResume = FromName("PauseResume");
		public static readonly CBLocation PauseRetry = FromName("PauseRetry");
		public static readonly CBLocation PauseStore = FromName("PauseStore");
		public static readonly CBLocation PauseUpgradesMenu = FromName("PauseUpgradesMenu");
		public static readonly CBLocation RewardedScene = FromName("RewardedScene");
		public static readonly CBLocation WinLevel = FromName("WinLevel");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		/// <summary>The location of that name: the same object each time.</summary>
		public static CBLocation FromName(string name)
		{
			CBLocation location;
			if (!byName.TryGetValue(name, out location))
			{
				location = new CBLocation(name);
				byName[name] = location;
			}
			return location;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class ChartboostBinding
	{
		static ChartboostBinding inst;

		public static ChartboostBinding Inst
		{
			get
			{
				if (inst == null)
					inst = new ChartboostBinding();
				return inst;
			}
		}

		public event Action<CBLocation> cacheInterstitialEvent;
		public event Action<CBLocation> failToLoadInterstitialEvent;
		public event Action<string> dismissInterstitialEvent;
		public event Action<string> closeInterstitialEvent;
		public event Action<string> clickInterstitialEvent;

		public event Action failToLoadMoreAppsEvent;
		public event Action<string> dismissMoreAppsEvent;
		public event Action cacheMoreAppsEvent;

		public event Action<string> didCacheInPlayInterestitialEvent;
		public event Action<string> didFailToLoadInPlayInterstitialEvent;
		public event Action<string> didClickInPlayInterstitialEvent;
		public event Action didShowInPlayInterstitialEvent;

		string appId;
		readonly HashSet<string> cachedInterstitials = new HashSet<string>();
		readonly HashSet<string> inPlayAds = new HashSet<string>();

		public void Init(string id, string appSignature)
		{
			appId = id;
			Debug.Log("Chartboost: init app " + id);
		}

		public void CacheInterstitial(string location)
		{
			SdkAnswers.Later(() =>
			{
				if (string.IsNullOrEmpty(appId))
				{
					Debug.Log("Chartboost: interstitial " + location + " failed to load");
					if (failToLoadInterstitialEvent != null) failToLoadInterstitialEvent(CBLocation.FromName(location));
					return;
				}
				cachedInterstitials.Add(location);
				Debug.Log("Chartboost: interstitial " + location + " cached");
				if (cacheInterstitialEvent != null) cacheInterstitialEvent(CBLocation.FromName(location));
			});
		}

		public void ShowInterstitial(string location)
		{
			if (string.IsNullOrEmpty(appId))
			{
				Debug.Log("Chartboost: interstitial " + location + " failed to load");
				SdkAnswers.Later(() =>
				{
					if (failToLoadInterstitialEvent != null) failToLoadInterstitialEvent(CBLocation.FromName(location));
				});
				return;
			}
			if (!cachedInterstitials.Remove(location))
				Debug.Log("Chartboost: interstitial " + location + " loaded");
			Debug.Log("Chartboost: interstitial " + location + " shown");
			SdkAnswers.Later(() =>
			{
				Debug.Log("Chartboost: interstitial " + location + " closed");
				if (dismissInterstitialEvent != null) dismissInterstitialEvent(location);
			});
		}

		public void ShowMoreApps(string location)
		{
			if (string.IsNullOrEmpty(appId))
			{
				Debug.Log("Chartboost: more apps failed to load");
				SdkAnswers.Later(() =>
				{
					if (failToLoadMoreAppsEvent != null) failToLoadMoreAppsEvent();
				});
				return;
			}
			Debug.Log("Chartboost: more apps " + location + " shown");
			SdkAnswers.Later(() =>
			{
				Debug.Log("Chartboost: more apps closed");
				if (dismissMoreAppsEvent != null) dismissMoreAppsEvent(location);
			});
		}

		public void CacheInPlay(string location)
		{
			SdkAnswers.Later(() =>
			{
				if (string.IsNullOrEmpty(appId))
				{
					Debug.Log("Chartboost: in-play " + location + " failed to load");
					if (didFailToLoadInPlayInterstitialEvent != null) didFailToLoadInPlayInterstitialEvent(location);
					return;
				}
				inPlayAds.Add(location);
				Debug.Log("Chartboost: in-play " + location + " cached");
				if (didCacheInPlayInterestitialEvent != null) didCacheInPlayInterestitialEvent(location);
			});
		}

		public bool HasInPlay(string location)
		{
			return inPlayAds.Contains(location);
		}

		public void ShowInPlay(string location)
		{
			inPlayAds.Remove(location);
			Debug.Log("Chartboost: in-play " + location + " shown");
			SdkAnswers.Later(() =>
			{
				Debug.Log("Chartboost: in-play " + location + " clicked");
				if (didClickInPlayInterstitialEvent != null) didClickInPlayInterstitialEvent(location);
			});
		}
	}
}
