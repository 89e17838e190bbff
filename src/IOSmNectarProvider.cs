using UnityEngine;

/// <summary>
/// Ad provider behind IAdsProvider. Callers learn ad, more-games and banner outcomes only through
/// the events below.
/// </summary>
public class IOSmNectarProvider : MonoBehaviour, IAdsProvider
{
	#region EVENTS
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction ShowAdEvent;
	public event AdAction AdFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
	#endregion

	#region VARIABLES
	private bool isProviderEnable;
	private bool isAdShow;
	private string adUnitId;
	protected string[] ids;
	private BannerPosition lastPosition;
	private bool isCached;
	#endregion

	#region PRIVATE METHODS
	private void OnEndOfAd(){ if (EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnAdFail(){ if (AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfMoreGames(){ if (EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnShowAd(){ if (ShowAdEvent != null) ShowAdEvent(); }
	private void OnShowMoreGames(){ if (ShowMoreGamesEvent != null) ShowMoreGamesEvent(); }
	#endregion

	#region CALLBACKS
	/// <summary>
	/// The native side's reports on the interstitial of the ad unit.
	/// </summary>
	private void InterstitialLoaded(string adUnit){ isCached = true; }
	private void InterstitialFailed(string adUnit)
	{
		isCached = false;
		OnAdFail();
	}
	private void InterstitialDismissed(string adUnit)
	{
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}
	#endregion

	#region PUBLIC METHODS
	public void Initialize (Transform parent, string[] ids)
	{
		Initialize (ids);
	}

	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs; "adUnitId" (in any case) gives the ad
	/// unit. The first interstitial starts loading.
	/// </summary>
	public void Initialize (string[] ids)
	{
		this.ids = ids;
		for (int i = 1; i + 1 < ids.Length; i += 2) {
			if (ids[i].ToLower () == "adunitid")
				adUnitId = ids[i + 1];
		}

		MNectarBinding.Init (gameObject.name);
		MNectarBinding.CacheInterstitial (adUnitId);
	}

	public bool IsProviderEnable {
		get { return isProviderEnable; }
		set { isProviderEnable = value; }
	}

	public bool IsCached {
		get { return isCached; }
	}

	public bool IsAdShowed {
		get { return isAdShow; }
	}

	/// <summary>
	/// mNectar shows no banners here, so no banner is ever up.
	/// </summary>
	public bool IsBannerShowed {
		get { return false; }
	}

	public AdType[] GetAdTypes ()
	{
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd ()
	{
		return ShowAd (AdType.fullscreen);
	}

	/// <summary>
	/// A cached interstitial is shown; without one a new one is loaded and the ad is not taken.
	/// </summary>
	public bool ShowAd (AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached) {
			MNectarBinding.CacheInterstitial (adUnitId);
			return false;
		}
		isAdShow = true;
		OnShowAd ();
		MNectarBinding.ShowInterstitial (adUnitId);
		return true;
	}

	public bool ShowMoreGames ()
	{
		return false;
	}

	public bool ShowBanner (BannerPosition bannerPosition)
	{
		return false;
	}

	public bool HideBanner ()
	{
		return false;
	}
	#endregion
}
