// Stand-in for the AdMob SDK's iOS binding (outside code that can't be had); its namespace, AdMob,
// is the one the iOS AdMob provider uses, beside the editor's AdmobForUnity in AdMob.cs. It keeps
// the object to answer, the banner's id and whether it shows, and answers that object through
// UnitySendMessage a frame later: a banner without an id fails to show, an interstitial without an
// id fails to load, and the player closes a shown interstitial.
using UnityEngine;

namespace AdMob
{
	public static class AdMobBinding
	{
		static string listener;
		static string bannerId;
		static bool isBannerShown;

		public static void CreateBanner(string objectName, string id, string houseId)
		{
			listener = objectName;
			bannerId = id;
			Debug.Log("AdMob: banner " + id + " (house " + houseId + ") requested");
		}

		public static void ShowBanner(int position)
		{
			if (string.IsNullOrEmpty(bannerId))
			{
				Debug.Log("AdMob: banner failed to show");
				UnityPlayer.UnitySendMessage(listener, "ShowBannerFail", "no banner id");
				return;
			}
			isBannerShown = true;
			Debug.Log("AdMob: banner " + bannerId + " shown at position " + position);
		}

		public static void HideBanner()
		{
			isBannerShown = false;
			Debug.Log("AdMob: banner hidden");
		}

		public static void ShowInterstitial(string objectName, string id, string houseId)
		{
			listener = objectName;
			if (string.IsNullOrEmpty(id))
			{
				Debug.Log("AdMob: interstitial failed to load");
				UnityPlayer.UnitySendMessage(listener, "InterstitialFailed", "no interstitial id");
				return;
			}
			Debug.Log("AdMob: interstitial " + id + " (house " + houseId + ") shown");
			SdkAnswers.Later(() =>
			{
				Debug.Log("AdMob: interstitial closed");
				UnityPlayer.UnitySendMessage(listener, "InterstitialClosed", id);
			});
		}
	}
}
