// Stand-in for the Tap for Tap ad network's iOS binding (outside code that can't be had): it keeps
// the listeners the adapter set, the API key, whether an interstitial is prepared and whether the
// banner shows, and answers the listeners a frame later: with a non-empty key an interstitial
// prepares, the banner receives its ad and the app wall shows; with an empty one they fail. The
// player closes a shown interstitial and the app wall.
using UnityEngine;

namespace TFTNative
{
	/// <summary>Hears the banner (ad view).</summary>
	public interface ITapForTapAdView
	{
		void OnTapAd();
		void OnReceiveAd();
		void OnFailToReceiveAd(string reason);
	}

	/// <summary>Hears the app wall.</summary>
	public interface ITapForTapAppWall
	{
		void OnShow();
		void OnDismiss();
		void OnFail(string reason);
	}

	/// <summary>Hears the interstitial.</summary>
	public interface ITapForTapInterstitial
	{
		void OnReceive();
		void OnShow();
		void OnTap();
		void OnDismiss();
		void OnFail(string reason);
	}

	public static class TFTBinding
	{
		static ITapForTapAdView adViewListener;
		static ITapForTapAppWall appWallListener;
		static ITapForTapInterstitial interstitialListener;
		static string apiKey;
		static bool isInterstitialReady;
		static bool isAdViewShown;

		public static void SetAdViewListener(ITapForTapAdView listener)
		{
			adViewListener = listener;
		}

		public static void SetAppWallListener(ITapForTapAppWall listener)
		{
			appWallListener = listener;
		}

		public static void SetInterstitialListener(ITapForTapInterstitial listener)
		{
			interstitialListener = listener;
		}

		public static void Initialize(string key)
		{
			apiKey = key;
			Debug.Log("TapForTap: init key " + key);
		}

		public static void PrepareInterstitial()
		{
			SdkAnswers.Later(() =>
			{
				isInterstitialReady = !string.IsNullOrEmpty(apiKey);
				if (!isInterstitialReady)
				{
					Debug.Log("TapForTap: interstitial failed to load");
					interstitialListener.OnFail("no api key");
					return;
				}
				Debug.Log("TapForTap: interstitial prepared");
				interstitialListener.OnReceive();
			});
		}

		public static void ShowInterstitial()
		{
			if (!isInterstitialReady)
			{
				Debug.Log("TapForTap: no interstitial to show");
				SdkAnswers.Later(() => interstitialListener.OnFail("no interstitial"));
				return;
			}
			isInterstitialReady = false;
			Debug.Log("TapForTap: interstitial shown");
			SdkAnswers.Later(() =>
			{
				interstitialListener.OnShow();
				SdkAnswers.Later(() =>
				{
					Debug.Log("TapForTap: interstitial closed");
					interstitialListener.OnDismiss();
				});
			});
		}

		public static void ShowAppWall()
		{
			if (string.IsNullOrEmpty(apiKey))
			{
				Debug.Log("TapForTap: app wall failed to load");
				SdkAnswers.Later(() => appWallListener.OnFail("no api key"));
				return;
			}
			Debug.Log("TapForTap: app wall shown");
			SdkAnswers.Later(() =>
			{
				appWallListener.OnShow();
				SdkAnswers.Later(() =>
				{
					Debug.Log("TapForTap: app wall closed");
					appWallListener.OnDismiss();
				});
			});
		}

		public static void ShowAdView(string position)
		{
			isAdViewShown = true;
			Debug.Log("TapForTap: banner shown at " + position);
			SdkAnswers.Later(() =>
			{
				if (string.IsNullOrEmpty(apiKey))
				{
					Debug.Log("TapForTap: banner failed to load");
					adViewListener.OnFailToReceiveAd("no api key");
					return;
				}
				Debug.Log("TapForTap: banner ad received");
				adViewListener.OnReceiveAd();
			});
		}

		public static void HideAdView()
		{
			isAdViewShown = false;
			Debug.Log("TapForTap: banner hidden");
		}
	}
}
