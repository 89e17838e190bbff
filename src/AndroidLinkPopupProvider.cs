using ex2D.util;
using UnityEngine;

/// <summary>
/// Shows a native popup with link buttons through the IAdsProvider interface, so the manager can
/// treat it like any ad.
/// </summary>
public class AndroidLinkPopupProvider : MonoBehaviour, IAdsProvider
{
	bool isProviderEnable;
	
	bool isAdShow;
	
	// Whether there are popup buttons to show.
	bool haveContent;
    /// <summary>
    /// Button labels; haveContent stays false until they are filled, and nothing is shown while it
    /// is false.
    /// </summary>
    string[] buttons;
	// The link each button opens, by the button's index.
	string[] links;
	
	//If we need cache. Here's noNeed.
	bool isCached;

	const string PluginClass = "com.plugins.linkpopup.LinkPopupPlugin";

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
	
	private void CheckPopupContent() { haveContent = buttons != null && buttons.Length > 0; }
	/// <summary>
	/// The pressed button's label arrives as a string and is matched against buttons to decide what
	/// to open.
	/// </summary>
	private void ClickButton(string button)
	{
		for(int i = 0; i < buttons.Length; i++)
		{
			if(buttons[i] == button)
				Application.OpenURL(links[i]);
		}
		isAdShow = false;
		OnEndOfAd();
	}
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
	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
	//ids[0] is the provider's name, then pairs of a button's label and the link it opens.
	public void Initialize(string[] ids)
	{
		buttons = new string[(ids.Length - 1) / 2];
		links = new string[buttons.Length];
		for(int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = ids[1 + i * 2];
			links[i] = ids[2 + i * 2];
		}
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name);
		CheckPopupContent();
	}
#endregion
	
	public bool IsProviderEnable { get{ return isProviderEnable; } set{ isProviderEnable = value; } }
	
	public bool IsCached { get{ return isCached; } }
	public bool IsAdShowed { get{ return isAdShow; } }
	public bool IsBannerShowed { get{ return false; } }
	
	public AdType[] GetAdTypes() { return new AdType[] { AdType.fullscreen }; }
	
	public bool ShowAd() { return ShowAd(AdType.fullscreen); }
	
	/// <summary>
	/// The popup shows once it has buttons; without them the content is checked again and the ad is
	/// not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if(type != AdType.fullscreen || !isProviderEnable)
			return false;
		if(!haveContent)
		{
			CheckPopupContent();
			return false;
		}
		new AndroidJavaClass(PluginClass).CallStatic("showPopup", new object[] { buttons });
		isAdShow = true;
		return true;
	}
	
	//The popup is neither a more-games screen nor a banner.
	public bool ShowMoreGames() { return false; }
	public bool ShowBanner(BannerPosition bannerPosition) { return false; }
	public bool HideBanner() { return false; }
}
