using ex2D.util;
using UnityEngine;

/// <summary>
/// Shows a native popup with link buttons through the IAdsProvider interface, so the manager can
/// treat it like any ad.
/// </summary>
public class AndroidLinkPopupProvider : MonoBehaviour, IAdsProvider
{
	bool isProviderEnable = true;
	
	bool isAdShow;
	
	// Used to store popup buttons.
	bool haveContent;
    /// <summary>
    /// Button labels; haveContent stays false until they are filled, and nothing is shown while it
    /// is false.
    /// </summary>
    string[] buttons;
	
	//If we need cache. Here's noNeed.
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
	
#region Popup method
	#region Custom methods
	
	private void CheckPopupContent() {}
	/// <summary>
	/// The pressed button's label arrives as a string and is matched against buttons to decide what
	/// to open.
	/// </summary>
	private void ClickButton(string button) {}
	#endregion
#endregion
	
#region AdsEvents
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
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
