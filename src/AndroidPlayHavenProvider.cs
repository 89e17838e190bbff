using ex2D.util;
using UnityEngine;

/// <summary>
/// PlayHaven provider for interstitial and more-games placements behind IAdsProvider.
/// </summary>
public class AndroidPlayHavenProvider : MonoBehaviour, IAdsProvider
{
#region Variables
	protected bool isProviderEnable;
	protected bool isAdShow;
	
	/// <summary>
	/// Marks that a placement is already loaded, so the next show does not have to wait for it.
	/// </summary>
	bool isCached;
#endregion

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
	/// <summary>
	/// EndOfAd and EndOfMoreGames are separate, so the game can resume differently after each kind
	/// of ad.
	/// </summary>
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
#endregion
	
#region Initialize method
	public void Initialize(Transform parent, string[] ids) {}
	public void Initialize(string[] ids) {}
#endregion
	
	public bool IsProviderEnable { set{} }
}
