using System;
using ex2D.util;
using UnityEngine;

/// <summary>
/// Provider for banner and interstitial units whose IDs come in through Initialize.
/// </summary>
public class AndroidMdotMProvider : MonoBehaviour, IAdsProvider
{
	//Internal variables
	bool isProviderEnable = true;
	
	protected bool isAdShow;
	protected bool isBannerShow;
	/// <summary>
	/// Set when a banner has loaded; the banner is only shown once it has arrived.
	/// </summary>
	protected bool isBannerRecived;
	
	//Unit ids.
	protected string bannerID, interstitialID;
	
	/// <summary>
	/// True once an interstitial is cached, so a show request can go ahead without loading first.
	/// </summary>
	bool isCached;
	
#region AdsProvider Members
	//Implementation of needed events and methods.
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
#endregion

#region AdsEvents
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
#endregion

#region Event handling
	/// <summary>
	/// Hooks the plugin callbacks to the handlers below; it has to run before any ad request, or
	/// results are lost.
	/// </summary>
	private void InitEventHandlers() {}

	/// <summary>
	/// Called by name from the native side, so the name and signature must stay exactly as they
	/// are.
	/// </summary>
	public void AdDidReceive() {}
	public void AdDidFail() {}
	public void UserClickedInTheAd() {}
	public void AdDisplayed() {}
	private void didFailToLoadInterstitialEvent() {}
	/// <summary>
	/// Finish and cache callbacks receive a location string from the plugin, even where the handler
	/// does not use it.
	/// </summary>
	private void didFinishInterstitialEvent(String location) {}
	private void didCacheInterstitialEvent(string location) {}
	private void didFailToLoadMoreAppsEvent() {}
	private void didFinishMoreAppsEvent(String param) {}
	private void didCacheMoreAppsEvent() {}
#endregion
	
#region Initialize method
	public void Initialize(Transform parent, string[] ids) {}
	public void Initialize(string[] ids) {}
#endregion

	private void SuccessfullLoadInterestitial() {}

#region Banner handling
	/// <summary>
	/// Also reached from ShowBannerFail, so a failed banner is reported to the game the same way as
	/// a banner that was never shown.
	/// </summary>
	private void OnBannerNotShown() {}
#endregion
	private void ShowBannerFail() {}

    public bool IsProviderEnable { set{} }
}
