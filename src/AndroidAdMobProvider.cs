/*
 * Bridges the game's ad interface to a native Android plugin for banners and interstitials. It
 * calls static methods on PluginClass through AndroidJavaClass and passes gameObject.name so the
 * plugin can send its results back to this object. Initialize(string[]) parses the ids, builds the
 * banner layer and starts caching the interstitial. ShowBanner and HideBanner then position, show
 * and hide that layer. The On... handlers reset the ad flags and raise the public events, and
 * every one except OnFalseBackFromBackground also raises ProviderMakePauseEvent.
 */
using UnityEngine;

public partial class AndroidAdMobProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;
	
	private string interestitalId; 
	private string bannerId; 
	private string houseBannerId; 
	private string houseInterestitialId; 
	
	private bool isBannerShow;
	
	private bool isAdShowed;
	
	private bool isCached;
	
	private bool requestLocationInterestitial = false;
	
	#region IAdsProvider implementation
	
	/// <summary>
	/// Each event starts with an empty delegate, so it can be raised without a null check even when
	/// nothing has subscribed.
	/// </summary>
	public event AdAction FalseBackFromBackgroundEvent  = delegate {};
	public event AdAction ProviderMakePauseEvent = delegate {};
	
	public event AdAction AdFailEvent = delegate {};
	public event AdAction EndOfAdEvent = delegate {};
	public event AdAction EndOfMoreGamesEvent = delegate {};
	
	public event AdAction ShowAdEvent = delegate {};
	public event AdAction ShowMoreGamesEvent = delegate { };
	
	public event AdAction BannerHideEvent = delegate{};
	public event AdAction BannerIsNotShownEvent = delegate{};
	
	void OnFalseBackFromBackground()
	{
		FalseBackFromBackgroundEvent();
	}
	
	#endregion
	
	
	#region Internal event handlers
	
	void OnEndOfAd()
	{
		// Clears both flags, so the ended interstitial no longer counts as shown or as cached.
		isAdShowed = false;
		isCached = false;
		
		EndOfAdEvent();
		ProviderMakePauseEvent();
		
	}
	
	void OnAdFail()
	{
		isAdShowed = false;
		AdFailEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfMoreGames()
	{
		EndOfMoreGamesEvent();
		ProviderMakePauseEvent();
	}
	
	void OnShowAd()
	{
		ShowAdEvent();
		ProviderMakePauseEvent();
	}
	
	void OnShowMoreGames()
	{
		ShowMoreGamesEvent();
		ProviderMakePauseEvent();
	}
	
	void OnBannerHide()
	{
		BannerHideEvent();
		ProviderMakePauseEvent();
	}
	
	void OnBannerNotShown()
	{
		BannerIsNotShownEvent();
		ProviderMakePauseEvent();
	}
	
	/// <summary>
	/// The text argument is not read; the banner is marked hidden and reported as not shown, which
	/// also raises pause.
	/// </summary>
	void ShowBannerFail(string text)
	{
		isBannerShow = false;
		OnBannerNotShown();
	}
	
	#endregion
	
	#region IAdsProvider implementation
	/// <summary>
	/// This overload only logs a message; all setup goes through Initialize(string[]).
	/// </summary>
	public void Initialize(Transform parent = null, string[] ids = null)
	{
		Debug.Log("AandroidAdMobProvider initialize is'nt supported");
	}
	public void Initialize(string[] ids)
	{
		// The lowercased ids[0] must equal providerNameID or "admob"; otherwise the call returns
		// without doing anything.
		if(!ids[0].ToLower().Equals(providerNameID)&&!ids[0].ToLower().Equals("admob")) return;
		
		string keyBanner = "";
		string keyInterstitial = "";
		
		// Scans every token from index 1, one step at a time, so values are also tested as names.
		// A token containing "key" gives the next value to both the banner and the interstitial
		// and stops the scan. Example: {"admob","banner","B","key","K"} sets bannerId to B at i=1,
		// then keyInterstitial to K at i=3, and breaks.
		for(int i = 1; i < ids.Length; ++i){
			if (ids[i].ToLower().Contains("key"))
			{
				keyBanner = ids[i+1];
				keyInterstitial = ids[i+1];
				break;
			}
			else
			{
				
				if (ids[i].ToLower().Equals ("banner"))
				{
					bannerId = ids[i+1];
				}
				if (ids[i].ToLower().Equals ("interstitial"))
				{
				interestitalId = ids[i+1];
				}
			}
		}
		
		// A dedicated id wins over the shared key; with neither, only a warning is logged and no
		// native banner is made.
		if (!string.IsNullOrEmpty(bannerId))
			prepareBanner(bannerId);
		else if (keyBanner!="")
			prepareBanner(keyBanner);
		else
			Debug.LogWarning ("There is no valid AdMob Banner id");
		
		if (!string.IsNullOrEmpty(interestitalId))
			startCacheInterstital(interestitalId);
		else if (keyInterstitial!="")
			startCacheInterstital(keyInterstitial);
		else
			Debug.LogWarning ("There is no valid AdMob Interstitial id");
		
	}
	
	
	/// <summary>
	/// Builds the native banner layer for the id, then requests a banner with isIos false.
	/// </summary>
	void prepareBanner(string Id)
	{
		nativeMake_BannerLayer (Id);
		nativeBannerMake_Request (false);
	}
	
	/// <summary>
	/// isCached is cleared before the request because the request starts a new load.
	/// </summary>
	void startCacheInterstital(string Id)
	{
		nativeMake_Interstitial(Id);
		isCached = false;
		nativeInterstitialMake_Request(false);
	}
	
	/// <summary>
	/// Clears isCached and requests through the location overload of
	/// nativeInterstitialMake_Request.
	/// </summary>
	void chacheInterstitalFromLocation(string location)
	{
		isCached = false;
		nativeInterstitialMake_Request(location);
	}
	
	
	void showInterstitial()
	{
		nativeInterstitial_Show ();	
	}
	
	/// <summary>
	/// Sets isBannerShow and returns true whatever position is given; only showBanner decides
	/// whether the plugin is called.
	/// </summary>
	public bool ShowBanner(BannerPosition position)
	{
		showBanner (position);
		isBannerShow = true;
		return true;
	}
	
	void showBanner(BannerPosition position)
	{

		// Maps each position to the plugin index 0–5, top row then bottom row, each ordered
		// center, left, right; for example Bottom_Left sends 4.
		switch (position)
		{
		case BannerPosition.Top_Center:
			nativeBannerLayer_Position(0);
			break;
		case BannerPosition.Top_Left:
			nativeBannerLayer_Position(1);
			break;
		case BannerPosition.Top_Right:
			nativeBannerLayer_Position(2);
			break;
			
		case BannerPosition.Bottom_Center:
			nativeBannerLayer_Position(3);
			break;
		case BannerPosition.Bottom_Left:
			nativeBannerLayer_Position(4);
			break;
		case BannerPosition.Bottom_Right:
			nativeBannerLayer_Position(5);
			break;
		// Any other position returns before bannerShow, so no banner is shown.
		default:
			return;		
		}
		
		nativeBanner_Show();
		
	}
	
	/// <summary>
	/// Hides the banner natively, clears the flag, and raises BannerHideEvent and
	/// ProviderMakePauseEvent through OnBannerHide; always returns true.
	/// </summary>
	public bool HideBanner()
	{
		nativeBanner_Hide();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}
	
	void disableProvider()
	{
		
	}
	
	public bool IsContain(string name)
	{
		// name is lowercased before the comparison, so "AdMob" also matches.
		if(name.ToLower().Equals(providerNameID)||name.ToLower().Equals("admob")) 
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Returns the same flag as IsProviderEnable.
	/// </summary>
	public bool isProviderInit()
	{
		return isProviderEnable;
	}
	
	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
		}
	}
	#endregion
	
	#region interface
	
	/// <summary>
	/// Each native wrapper builds a new AndroidJavaClass for PluginClass and calls one static
	/// method on it; every caller in this class passes isIos as false.
	/// </summary>
	void nativeBannerMake_Request (bool isIos)
	{
		new AndroidJavaClass(PluginClass).CallStatic("bannerMakeRequest", isIos);
	}
	
	void nativeInterstitialMake_Request (bool isIos)
	{
		new AndroidJavaClass(PluginClass).CallStatic("interstitialMakeRequest", isIos);
	}
	
	void nativeBannerLayer_Position (int position)
	{
		new AndroidJavaClass(PluginClass).CallStatic("bannerLayerPosition", position);
	}
	
	void nativeBannerMake_Request (string location)
	{
		
	}
	
	void nativeBannerLayer_Position (int position, UnityEngine.Vector2 size)
	{
		
	}
	
	void nativeInterstitialMake_Request(string location)
	{
		
	}
	
	void nativeInterstitial_Show ()
	{
		new AndroidJavaClass(PluginClass).CallStatic("interstitialShow");
	}
	
	void nativeMake_InterstitialWithLocation (string AdMobInterstitialID, string location)
	{
		
	}
	
	void nativeMake_Interstitial (string AdMobInterstitialID)
	{
		// gameObject.name is the name a Unity plugin uses to send messages back to this object.
		new AndroidJavaClass(PluginClass).CallStatic("makeInterstitial", gameObject.name, AdMobInterstitialID);
	}
	
	void nativeMake_BannerLayer (string AdMobBannerID)
	{
		new AndroidJavaClass(PluginClass).CallStatic("makeBannerLayer", gameObject.name, AdMobBannerID);
	}
	
	void nativeMake_BannerLayerWithLocation (string AdMobBannerID, string location)
	{
		
	}
	
	void nativeBanner_Hide ()
	{
		new AndroidJavaClass(PluginClass).CallStatic("bannerHide");
	}
	
	void nativeBanner_Show ()
	{
		new AndroidJavaClass(PluginClass).CallStatic("bannerShow");
	}
	
	void nativeMake_BannerLayer (string AdMobBannerID, string houceBannerID)
	{
		
	}
	
	void nativeMake_BannerLayerWithLocation (string AdMobBannerID, string houceBannerID, string location)
	{
		
	}
	
	void nativeMake_Interstitial (string AdMobInterstitialID, string houceInterstitialID)
	{
		
	}

	#endregion
}
