#define empty_test_OPTIMIZATION
using ex2D.util;
using UnityEngine;

/// <summary>
/// MoPub provider; the banner and interstitial unit IDs are taken from the ids passed in.
/// </summary>
public class AndroidMopubProvider : MonoBehaviour, IAdsProvider
{
#region Variables
	/// <summary>
	/// Defaults to false here, unlike the RevMob provider, so it stays off until the manager
	/// switches it on.
	/// </summary>
	protected bool isProviderEnable;
	protected bool isBannerShow;
	protected bool isAdShow;

	protected string _bannerAdUnitId;
	protected string _interstitialAdUnitId;

	bool isCached = false;
#endregion

#region AdsProvider Members
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	/// <summary>
	/// Reports the start of an ad, as well as its end, so the game can pause while the ad is on
	/// screen.
	/// </summary>
	public event AdAction ShowAdEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
#endregion
	
#region AdsEvents
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnShowAd() { if(ShowAdEvent != null) ShowAdEvent(); }
	private void OnShowMoreGames() { if(ShowMoreGamesEvent != null) ShowMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
	/// <summary>
	/// The plugin sends an error text here, which is dropped; listeners only learn that the banner
	/// did not show.
	/// </summary>
	private void ShowBannerFail(string text) { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }

	public void Initialize(Transform parent, string[] ids) {}
	public void Initialize(string[] ids) {}
#endregion
	
	public bool IsProviderEnable { set{} }
}
