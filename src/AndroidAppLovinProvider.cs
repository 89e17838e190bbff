/*
 * Drives a native Android interstitial plugin. Initialize reads the key, starts the plugin with
 * this object's name and caches an interstitial, and ShowInterstitial asks the plugin to show it.
 * The plugin callbacks set isCached and isAdShow: AdDidLoad marks the ad as cached, while
 * AdDidFail, AdWasHidden and didFinishInterstitialEvent clear the state and raise the fail or end
 * events. Every On... handler except OnFalseBackFromBackground also raises ProviderMakePauseEvent.
 */
using UnityEngine;

public partial class AndroidAppLovinProvider : MonoBehaviour, IAdsProvider
{
    private bool isProviderEnable;

    private bool isAdShow = false;

    private bool isBannerShow = false;

    #region external event handlers

    float startAdTime = 0;

    float endAdTime = 0;

	private bool isCached = false;
	
	public event AdAction FalseBackFromBackgroundEvent  = delegate {};
    public event AdAction ProviderMakePauseEvent = delegate {};
	
	public event AdAction AdFailEvent = delegate {};
	public event AdAction EndOfAdEvent = delegate {};
	public event AdAction EndOfMoreGamesEvent = delegate {};
	
	public event AdAction BannerHideEvent = delegate{};
	public event AdAction BannerIsNotShownEvent = delegate{};
	
	#endregion
	
	#region internal event handlers
	
	void OnFalseBackFromBackground()
	{
		FalseBackFromBackgroundEvent();
	}
	
	void OnAdFail()
	{
		AdFailEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfAd()
	{
		isCached = false;
		EndOfAdEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfMoreGames()
	{
		EndOfMoreGamesEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerHide()
	{
		BannerHideEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerNotShown()
	{
		BannerIsNotShownEvent();
		ProviderMakePauseEvent();
	}
	
	#endregion
	

	
    #region IAdsProvider implementation

    /// <summary>
    /// Display only stores the start time; the end of the ad is reported when it is hidden.
    /// </summary>
    public void AdWasDisplayed(string text)
    {
        // Uses Time.time, seconds since the app started, rather than a time relative to the scene.
        startAdTime = Time.time;

    }

    public void AdWasHidden(string text)
    {
        isAdShow = false;
        OnEndOfAd();
    }

    public void AdWasClicked(string text)
    {
    }

    /// <summary>
    /// Clears both flags before raising the fail events.
    /// </summary>
    public void AdDidFail(string text)
    {
        isAdShow = false;
        isCached = false;
        OnAdFail();
    }

    public void AdDidLoad(string text)
    {
        isCached = true;
    }

    public void Initialize(Transform parent = null, string[] ids = null)
	
    {
    }

    public void Initialize(string[] ids)
	{
		// Ids come as name/value pairs after the provider name: {"applovin","key","K"}.
		string key = "";
		// The bound i < Length - 1 keeps ids[i + 1] in range; matching is case-insensitive, and a
		// later "key" pair overrides an earlier one.
		for (int i = 1; i < ids.Length - 1; i += 2)
		{
			if (ids[i].ToLower().Equals("key"))
				key = ids[i + 1];
		}
		// The key is handed to the plugin's initWithAppID.
		nativeInitWithAppID(key);
		requestInterstitial();
    }
	
	/// <summary>
	/// Both overloads end the ad the same way; OnEndOfAd clears isCached before the events, and the
	/// next line clears it again.
	/// </summary>
	void didFinishInterstitialEvent (string location)
	{
		OnEndOfAd ();
		isCached = false;
	}
	
	void didFinishInterstitialEvent ()
	{
		OnEndOfAd ();
		isCached = false;
	}


    /// <summary>
    /// Shows the interstitial the plugin has cached.
    /// </summary>
    public void ShowInterstitial()
    {
            // Calls the plugin without checking isCached or isAdShow.
            showInterstitial();
    }
	
	void disableProvider()
	{
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
        if (name.ToLower().Equals(providerNameID) || name.ToLower().Equals("applovin"))
			return true;
		
		return false;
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
	
	#endregion //IAdsProvider interface

    void OnShowAppBrain()
    {
        // Records Time.time as the start and raises ProviderMakePauseEvent.
        startAdTime = Time.time;
        ProviderMakePauseEvent();
    }

    #region native calls

    void nativeInit()
    {
		
    }

    void nativeInitWithAppID(string appId)
    {
		// gameObject.name lets the plugin send its callbacks to this object.
		new AndroidJavaClass(PluginClass).CallStatic("initWithAppID", gameObject.name, appId);
    }

    void nativeShowInterstitial()
    {
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
    }

    void nativeCacheInterstitial()
    {
		new AndroidJavaClass(PluginClass).CallStatic("cacheInterstitial");
    }

	void showInterstitial() {
		nativeShowInterstitial();
	}

	void requestInterstitial(Vector2 size) {
	}
	 
	/// <summary>
	/// This parameterless overload is the one Initialize uses.
	/// </summary>
	void requestInterstitial() {
		nativeCacheInterstitial();
	}
	#endregion // native

}
