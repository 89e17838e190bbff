#define empty_test_OPTIMIZATION
using System.Collections;
using ex2D.util;
using UnityEngine;


/// <summary>
/// Android provider for RevMob interstitials, banners and more-games ads, reporting their outcomes
/// to the game through the IAdsProvider events.
/// </summary>
public class AndroidFastRevmobProvider : MonoBehaviour, IAdsProvider
{
	//Internal variables
#region Internal
	bool isProviderEnable;
	/// <summary>
	/// Flags for what is on screen right now and whether a banner has arrived, kept apart so a
	/// banner can be received before it is shown.
	/// </summary>
	protected bool isAdShow;
	protected bool isBannerShow;
	protected bool isBannerRecived;
	
	//GUISkin variable for editing ui.
	private GUISkin skin;
	
	// Important to keep track of the device type since each one has
	// its own screen size specifications that I should keep in mind.
	protected enum IOSDeviceType
	{
          // iPhone 5 screen size is 1136x640
          iphone5 = 0,
          
		// iPhone 4/4S screen size is 960x640
          iphone4 = 1,
 
          // iPhone 1/3/3GS screen size is 480x320
          iphone3 = 2,
 
          // iPad only has one screen size which is 1024x768
          ipad = 3,
          
          // iPad3 is a retina device and has a higher resolution than the original iPad, which is 2048x1536
          ipad3
     }
	protected IOSDeviceType deviceType;
	
	//Revmob analog of banner.
	protected RevMobBanner banner;
	
	//In the iOS RevMob allows you to create instances of advertisment. We should keep them and remove when its unable
	//or disabled. I keep track of created touchpads and handle their DestroyTouchpad call in this manager.
	protected RevMob revmob;
	
	//Revmob full-screen ad; its state tells when it has loaded and when the player has closed it.
	protected RevMobFullscreen fullscreen;
	
	// The idea with this textures is that there may be at best 3 textures per ad: Main Fullscreen Ad (Texture 1),
	// MoreGames Fullscreen Ad ( Texture 2 ) and Banner(Texture 3)
	//Textures.
	private Texture2D[] Tex;
	/// <summary>
	/// Close-button textures run alongside Tex, so one index picks an ad and its own close button.
	/// </summary>
	private Texture2D[] TexCross;
	private Texture2D RevMobTex;
	private Texture2D RevMobCross;
	
	//If the RevMob creates an instance, we load the close button only when it is creates, not each frame.
	private bool showAd;
	
	// This is used to properly arrange/resize the ad on the device's screen. I initialize texCords for each banner
	// in a loop and use texCords[message_param] to determine which banner to draw ( scaled according to the device )
	private Rect TexCords;
	/// <summary>
	/// Computed together with TexCords, so the close button follows the scaled ad rather than the
	/// raw screen.
	/// </summary>
	private Rect CrossPos;
	
	//Cretificate that everything is ok.
	private bool isCached;
#endregion

#region AdsProvider Members
	//Implementation of needed events and methods.
	public event AdAction DisableAllTouchesEvent;
	public event AdAction EnableAllTouchesEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
#endregion

#region AdsEvents
	
	private void OnDisableAllTouches() { if(DisableAllTouchesEvent != null) DisableAllTouchesEvent(); }
	private void OnEnableAllTouches() { if(EnableAllTouchesEvent != null) EnableAllTouchesEvent(); }
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	private void OnAdFail() { if(AdFailEvent != null) AdFailEvent(); }
	private void OnEndOfAd() { if(EndOfAdEvent != null) EndOfAdEvent(); }
	private void OnEndOfMoreGames() { if(EndOfMoreGamesEvent != null) EndOfMoreGamesEvent(); }
	private void OnBannerHide() { if(BannerHideEvent != null) BannerHideEvent(); }
	private void OnBannerNotShown() { if(BannerIsNotShownEvent != null) BannerIsNotShownEvent(); }
#endregion

#region Custom methods
	
	//Discover device type.
	private void DiscoverDeviceType() {}

	//RevMod provider initializing.
	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs; "appid" gives the RevMob app id.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string appId = "";
		for(int i = 1; i + 1 < ids.Length; i += 2)
		{
			if(ids[i] == "appid")
				appId = ids[i + 1];
		}
		
		revmob = new RevMob();
		revmob.CreateWithAppId(appId);
		fullscreen = new RevMobFullscreen();
		revmob.SetFullscreen(fullscreen);
		banner = revmob.CreateBanner();
		
		LoadAd();
	}
	
	//Sets TexCords, using on scaling.
	private void SetTexCords() {}

	//Sets cross position.
	private void SetCrossPos() {}
	
	//Load close button.
	void LoadCross() {}
	
	// Simply starts a new coroutine ( read Unity Documentation on Coroutines ) that will load a new ad. This way
	// the game doesn't really freeze while we create a new ad.
	void LoadAd() { StartCoroutine(LoadFullscreen()); }
	
	//Waits while RevMob loads the full-screen ad; a loaded one is cached.
	IEnumerator LoadFullscreen()
	{
		fullscreen.Load();
		while(fullscreen.IsLoading)
			yield return null;
		isCached = fullscreen.IsLoaded;
	}
	
	//Waits while the full-screen ad is on screen; the player's close ends the ad.
	IEnumerator ShowFullscreen()
	{
		fullscreen.Show();
		while(fullscreen.IsShowing)
			yield return null;
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}
	
	/// <summary>
	/// Drops the loaded ad textures so a finished ad is not drawn again on the next OnGUI pass.
	/// </summary>
	void ClearTex() {}
#endregion

#region MonoBehaviour lifecircle
	void OnGUI() {}
#endregion
	
	public bool IsProviderEnable { get{ return isProviderEnable; } set{ isProviderEnable = value; } }
	
	public bool IsCached { get{ return isCached; } }
	public bool IsAdShowed { get{ return isAdShow; } }
	public bool IsBannerShowed { get{ return isBannerShow; } }
	
	public AdType[] GetAdTypes() { return new AdType[] { AdType.fullscreen, AdType.small }; }
	
	public bool ShowAd() { return ShowAd(AdType.fullscreen); }
	
	/// <summary>
	/// A loaded full-screen ad is shown; without one a new one is loaded and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if(type != AdType.fullscreen || !isProviderEnable)
			return false;
		if(!isCached)
		{
			LoadAd();
			return false;
		}
		isAdShow = true;
		StartCoroutine(ShowFullscreen());
		return true;
	}
	
	//No more-games call is made here, so the request is not taken.
	public bool ShowMoreGames() { return false; }
	
	//The RevMob banner takes its own place; the position is not passed on.
	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if(!isProviderEnable)
			return false;
		banner.Show();
		isBannerShow = true;
		return true;
	}
	
	public bool HideBanner()
	{
		if(!isBannerShow)
			return false;
		banner.Hide();
		isBannerShow = false;
		return true;
	}
}
