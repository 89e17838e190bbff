/*
 * Connects the ad interface to a native Android interstitial plugin. Initialize reads a key,
 * starts the plugin with this object's name and asks it to cache an interstitial. The plugin's
 * did... callbacks update isCached and isAdShow and route to the On... handlers, which raise the
 * public events along with ProviderMakePauseEvent. ShowInterstitial raises pause first and shows
 * only while isAdShow is false.
 */
using UnityEngine;

public partial class AndroidAdbuddizProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;

	#region external event handlers

    /// <summary>
    /// Empty delegates let each event be raised with no subscribers.
    /// </summary>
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

    private bool isAdShow = false;

    private float startAdTime = 0;

    private float endAdTime = 0;

	private bool isCached = false;
	
	
	private void InitEventHandlers()
	{
	}
	
	/// <summary>
	/// The fail events go out first, and isCached is cleared after them.
	/// </summary>
	void didFailToLoadInterstitialEvent (string location)
	{
		OnAdFail ();
		isCached = false;
	}


	/// <summary>
	/// Clears isCached and isAdShow before OnEndOfAd raises the events, so handlers see the
	/// provider as idle.
	/// </summary>
	void didFinishInterstitialEvent (string location)
	{
	
		Debug.Log ("didFinishInterstitialEvent");

		isCached = false;

		isAdShow = false;
			OnEndOfAd ();
	}
	
	void didCacheInterstitialEvent (string location)
	{
		isCached = true;
	}
	
	void didFailToLoadMoreAppsEvent ()
	{
	}
	
	void didFinishMoreAppsEvent (string param)
	{
	}
	
	void didCacheMoreAppsEvent ()
	{

	}
	
	
	public void Initialize(Transform parent = null, string[] ids = null)
	{
	}
	
	
	public void Initialize(string[] ids)
		
    {
		// Ids come as name/value pairs after the provider name: {"adbuddiz","key","K"}.
		string key = "";
		// Steps over name/value pairs; the bound i < Length - 1 keeps ids[i + 1] in range, so a
		// trailing name without a value is skipped. With no "key" pair, key stays empty and is
		// passed as it is.
		for (int i = 1; i < ids.Length - 1; i += 2)
		{
			if (ids[i].ToLower().Equals("key"))
				key = ids[i + 1];
		}
		nativeInitWithAppKey(key);
		requestInterstitial();
    }
	
	public void ShowInterstitial()
	{
     
        // OnShowAdBuddiz stamps the start time and raises ProviderMakePauseEvent before the plugin
        // is asked to show.
        if (!isAdShow)
        {
            OnShowAdBuddiz();
			showInterstitial ();
            
        }
	}
	
	void disableProvider()
	{
		// Turns off this MonoBehaviour, which stops Unity's per-frame calls; IsProviderEnable
		// keeps its value.
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
		// The comparison is case-insensitive through ToLower.
		if(name.ToLower().Equals(providerNameID)||name.ToLower().Equals("adbuddiz")) 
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

    void OnShowAdBuddiz()
    {
        // Seconds since the current scene loaded, not since the app started.
        startAdTime = Time.timeSinceLevelLoad;
        ProviderMakePauseEvent();
    }
	#region native calls

    void nativeInit()
    {
		
    }

    void nativeInitWithAppID(string onlyTestID, string fullTestID, bool showattconnect)
    {
		
    }

    void nativenableTesting()
    {
     
    }

    void nativeInitWithAppKey(string key)
    {
		// gameObject.name lets the plugin address its callbacks to this object.
		new AndroidJavaClass(PluginClass).CallStatic("initWithAppKey", gameObject.name, key);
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

	void nativePrefetchInterstitial() {
	}
	
	void requestInterstitial() {
		nativeCacheInterstitial();
	}

    #endregion // native

}
