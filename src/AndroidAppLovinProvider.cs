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
    /// Display is reported as the end of the ad, so EndOfAdEvent and a pause fire when the ad
    /// appears rather than when it closes.
    /// </summary>
    public void AdWasDisplayed(string text)
    {
        OnEndOfAd();
        // Time.time counts from app start, unlike the level-relative clock used by the AdBuddiz
        // provider.
        startAdTime = Time.time;

    }

    public void AdWasHidden(string text)
    {
    }

    public void AdWasClicked(string text)
    {
    }

    public void AdDidFail(string text)
    {
    }

    public void AdDidLoad(string text)
    {
    }

    public void Initialize(Transform parent = null, string[] ids = null)
	
    {
    }

    public void Initialize(string[] ids)
	{
    }
	
	/// <summary>
	/// Both overloads do the same work, so the native side may call either with or without a
	/// location.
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
    /// Only requests an interstitial here; nothing in this method shows it.
    /// </summary>
    public void ShowInterstitial()
    {
            requestInterstitial();
    }
	
	void disableProvider()
	{
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
        // Case-insensitive match on providerNameID or "applovin".
        if (name.ToLower().Equals(providerNameID) || name.ToLower().Equals("applovin"))
			return true;
		
		return false;
	}
	
	public bool IsProviderEnable
	{
		set
		{
			isProviderEnable = value;
		}
	}
	
	#endregion //IAdsProvider interface

    void OnShowAppBrain()
    {
        startAdTime = Time.time;
        ProviderMakePauseEvent();
    }

    #region native calls

    void nativeInit()
    {
		
    }

    void nativeInitWithAppID(string appId)
    {
		
    }

    void nativeShowInterstitial()
    {
		
    }

    void nativeCacheInterstitial()
    {
		
    }

	void showInterstitial() {
	}

	void requestInterstitial(Vector2 size) {
	}
	 
	void requestInterstitial() {
		
	}
	#endregion // native

}
