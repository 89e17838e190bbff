// Stand-in for the BlackBerry mobile ads SDK (outside code that can't be had): the namespaces
// the configurable ads and the BlackBerry ads provider import, and the interstitial controller
// the provider calls. Only what the scripts use. It keeps the zone, the object to answer and
// whether an interstitial is created, and answers a frame later: a non-empty zone creates the
// interstitial, an empty one fails (the creation callback says which); a shown interstitial is
// displayed and the player closes it, told to the provider's object ("AdDisplayed",
// "UserClosedTheAd").
using System;
using UnityEngine;

namespace Blackberry.Mobileads
{
	/// <summary>Marks the mobile ads namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Core.AdTransport
{
	/// <summary>Marks the ad transport namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Listener
{
	/// <summary>Marks the ad listener namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Model
{
	/// <summary>Marks the ad model namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Impl
{
	/// <summary>Marks the ad implementation namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Utils
{
	/// <summary>Marks the ad utilities namespace.</summary>
	internal static class Namespace { }
}

namespace Blackberry.Mobileads.Controller
{
	/// <summary>Creates the interstitial of a zone and shows it.</summary>
	public static class InterstitialController
	{
		const string InterstitialType = "INTERSTITIAL";

		static string listener;
		static string zoneId;
		static bool isCreated;

		/// <summary>The ad's answers go to the named object; the callback tells whether it was created.</summary>
		public static void Create(string zone, bool testMode, string objectName, Action<bool> createdCallback)
		{
			zoneId = zone;
			listener = objectName;
			Debug.Log("BlackBerry Ads: creating interstitial for zone " + zone + (testMode ? " (testing)" : ""));
			SdkAnswers.Later(() =>
			{
				isCreated = !string.IsNullOrEmpty(zoneId);
				Debug.Log(isCreated ? "BlackBerry Ads: interstitial " + zoneId + " created" : "BlackBerry Ads: interstitial failed to load");
				createdCallback(isCreated);
			});
		}

		public static void Show()
		{
			Debug.Log("BlackBerry Ads: interstitial " + zoneId + " shown");
			isCreated = false;
			UnityPlayer.UnitySendMessage(listener, "AdDisplayed", InterstitialType);
			SdkAnswers.Later(() =>
			{
				Debug.Log("BlackBerry Ads: interstitial closed");
				UnityPlayer.UnitySendMessage(listener, "UserClosedTheAd", InterstitialType);
			});
		}
	}
}
