using UnityEngine;
using System.Collections;
using IAP;

public partial class AdManager : MonoBehaviour {

	public static event System.Action VideoAdWatchingSuccess;
	public static event System.Action VideoAdWatchingCancel;
	public static event System.Action VideoAdWatchingFailure;
	public static event System.Action FullscreenAdFailure;
	public static event System.Action FullscreenAdEnded;

	private static int bannerShowCount = 0;

	void Awake(){
		PluginManager.AdFailEvent += HandleFullscreenAdFail;
		PluginManager.EndOfAdEvent += HandleFullscreenAdEnded;

		if(Debug.isDebugBuild){
			Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + "Admanager on awake");
		}

		MenuManager.InstanceMenuClose += HandleMenuManagerInstanceMenuClose;
		MenuManager.InstanceMenuOpen += HandleMenuManagerInstanceMenuOpen;
		MenuManager.InstanceMenuOpened += HandleMenuManagerInstanceMenuOpened;

		Runner.InstanceVideoWatchingCaneceled += HandleVideoWatchingCaneceledEvent;
		Runner.InstanceFailWhileWathchingVideo += HandleFailWhileWathchingVideoEvent;
		Runner.InstanceVideoWatchedWithSuccess += HandleVideoWatchedWithSuccessEvent;

		Runner.InstanceEndOfAd += HandleEndOfAdEvent;
		Runner.InstanceAdFailed += HandleAdFailEvent;

		Runner.InstanceBackFromBackground += HandleBackFromBackground;
		
		StoreManager.Instance.InAppPurchuaseSuccess += HandleStoreManagerInstanceInAppPurchuaseSuccess;

		PluginManager.PluginManagerIsReadyEvent += Init;
		LevelEventController.levelLoaded += HandleLevelLoaded;
		LevelEventController.GameFinished += HandleGameFinished;

	}

    void OnDestroy(){
		PluginManager.AdFailEvent -= HandleFullscreenAdFail;
		PluginManager.EndOfAdEvent -= HandleFullscreenAdEnded;

		MenuManager.InstanceMenuClose -= HandleMenuManagerInstanceMenuClose;
		MenuManager.InstanceMenuOpen -= HandleMenuManagerInstanceMenuOpen;
		MenuManager.InstanceMenuOpened -= HandleMenuManagerInstanceMenuOpened;

		Runner.InstanceVideoWatchingCaneceled -= HandleVideoWatchingCaneceledEvent;
		Runner.InstanceFailWhileWathchingVideo -= HandleFailWhileWathchingVideoEvent;
		Runner.InstanceVideoWatchedWithSuccess -= HandleVideoWatchedWithSuccessEvent;

		Runner.InstanceEndOfAd -= HandleEndOfAdEvent;
		Runner.InstanceAdFailed -= HandleAdFailEvent;

		Runner.InstanceBackFromBackground -= HandleBackFromBackground;
		
		StoreManager.Instance.InAppPurchuaseSuccess -= HandleStoreManagerInstanceInAppPurchuaseSuccess;
		PluginManager.PluginManagerIsReadyEvent -= Init;
		LevelEventController.levelLoaded -= HandleLevelLoaded;
		LevelEventController.GameFinished -= HandleGameFinished;
	}
	
	/// <summary>
	/// Once the plugin manager is ready: the ads stay blocked where an item that locks them was
	/// bought, in this run or one before.
	/// </summary>
	private void Init(){
		foreach (IAPItemID item in AdManagerData.adLockingIAP)
		{
			if (Storage.GetInt(item.ToString()) == 1)
				BlockAllAds();
		}
		StartCoroutine(ShowAdsAtStartDelayed());
	}

	// The plugin's own answers to a fullscreen ad; the game hears them through the runner.
	void HandleFullscreenAdFail(){
		Debug.Log("AdManager: fullscreen ad failed");
	}

	void HandleFullscreenAdEnded(){
		Debug.Log("AdManager: fullscreen ad ended");
	}

	private IEnumerator ShowAdsAtStartDelayed(){
		yield return new WaitForSeconds(0.1f);
		ShowAdsAtStart();
	}

	private void ShowAdsAtStart() {
        ShowProperBannerIfPossible();
	}

	void HandleEnableAllTouches(){
		Singleton<ScreenLocker>.Instance.Unlock();
	}
	
	void HandleDisableAllTouches(){
		Singleton<ScreenLocker>.Instance.Lock();
	}

	private void HandleMenuManagerInstanceMenuClose(Menu menu){
	}

	private void HandleMenuManagerInstanceMenuOpen(Menu menu){
	}

	/// <summary>
	/// The menus of a menu scene show the menu banner.
	/// </summary>
	private void HandleMenuManagerInstanceMenuOpened(Menu menu){
		if (IsInMenu())
			ShowProperBannerIfPossible();
	}

	//### CALLBACKS FOR VIDEO WATCHING ######### CALLBACK LISTENER
	private void HandleVideoWatchingCaneceledEvent(){
		OnVideoAdWatchingCancel();
	}	
	
	private void HandleFailWhileWathchingVideoEvent(){
		OnVideAdWatchingFailure();
	}	
	
	private void HandleVideoWatchedWithSuccessEvent(int value){
		OnVideAdWatchingSuccess();
	}
	// ## // calbacks for vide watching #########################

	private void HandleEndOfAdEvent(){
        OnFullscreenAdEnded();
	}
	
	private void HandleAdFailEvent(){
		OnFullscreenAdFailure();
	}
	
	void HandleBackFromBackground(){
	}

	void HandleStoreManagerInstanceInAppPurchuaseSuccess(string obj)
	{
		if (System.Array.IndexOf(AdManagerData.adLockingIAP, (IAPItemID)System.Enum.Parse(typeof(IAPItemID), obj)) >= 0)
			BlockAllAds();
	}

    public static void BlockAllAds(){
		#if !UNITY_EDITOR
			PluginManager.BlockAllAds();
		#endif
	}

	public static void UnblockAllAds(){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
            #if !UNITY_EDITOR
                PluginManager.UnlockAllAds();
            #endif
        }
	}

    public static void ShowMoreGames(){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
            #if !UNITY_EDITOR
                PluginManager.ShowMoreGames();
            #endif
        }
    }

    public static void ShowFullScreen(){

        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
                Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + "AdManageer.showFullScreen()");
	#if !UNITY_EDITOR
		PluginManager.ShowAdIfPossible();
	#endif
        }
    }

	public static void ShowFullScreen(string variant){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
	#if !UNITY_EDITOR
		PluginManager.ShowAdWithVariant(variant);
	#endif
        }
	}

	public static void ShowFullScreen(string variant, bool alwaysShow){
		if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0 || alwaysShow)
		{
			#if !UNITY_EDITOR
			PluginManager.ShowAdWithVariant(variant);
			#endif
		}
	}

    public static void ShowVideoAd(string variant){

        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
	#if UNITY_EDITOR
			OnVideAdWatchingSuccess();
	#else
			PluginManager.ShowVideoForCoin(variant);
	#endif
        }
    }

    public static void ShowBublesAd()
    {
        Debug.Log("ShowBublesAd()");

        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
	#if UNITY_EDITOR
		Debug.Log("EDITOR: Bubble!");
	#else
		PluginManager.ShowInteractiveAd();
	#endif
        }
    }

	public static void ShowBanner(){
        
        if (Storage.GetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent) > 0)
        {
	#if !UNITY_EDITOR
		PluginManager.ShowBannerWithVariant("game");
	#endif
        }
	}

    public static void ShowBannerWithVariant(string variant)
    {

        if (Storage.GetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent) > 0)
        {
#if !UNITY_EDITOR
            PluginManager.ShowBannerWithVariant(variant);
#endif
        }
    }

    public static void HideBanner(){
        Debug.LogError("HideBanner");

	#if !UNITY_EDITOR
		PluginManager.HideBanner();
	#endif 

	}

    public static void ShowProperBannerIfPossible()
    {
        Debug.Log("ShowprperBannerIfPossible: " + UnitySceneManager.LastLoadedScene);

        if (IsInMenu())
        {
            Debug.Log("AD Manager is showing mainMenu banner");
            ShowBannerWithVariant("mainMenu");
        }
        else if (UnitySceneManager.LastLoadedScene == UnitySceneManager.level)
        {
            Debug.Log("AD Manager is showing game banner");
            ShowBannerWithVariant("game");
        }
        else
        {
            Debug.Log("AD Manager is showing default banner");
            ShowBannerWithVariant("default");
        }
    }

	/// <summary>
	/// No banner while a level is played.
	/// </summary>
	void HandleLevelLoaded(){
		HideBanner();
	}

	/// <summary>
	/// A finished level counts, and the fullscreen ad of the sequence follows it.
	/// </summary>
	void HandleGameFinished(){
		Storage.SetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent.ToString(),
			Storage.GetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent) + 1);
		ShowFullScreen();
	}
	
	private void ShowCustomOrNormalBanner(){
		//Show normal banner if palyer is in free play mode
	}
	
	//## Event handling for video watching
	static void OnVideAdWatchingSuccess(){
		if (VideoAdWatchingSuccess != null){
            VideoAdWatchingSuccess();
        }
	}
	
	static void OnVideoAdWatchingCancel(){
		if (VideoAdWatchingCancel != null){
            VideoAdWatchingCancel();
        }
	}
	
	static void OnVideAdWatchingFailure(){
		if (VideoAdWatchingFailure != null){
            VideoAdWatchingFailure();
        }
	}
	
    static void OnFullscreenAdFailure()
    {
        if (FullscreenAdFailure != null)
            FullscreenAdFailure();
    }

    static void OnFullscreenAdEnded()
    {
        if (FullscreenAdEnded != null)
            FullscreenAdEnded();
    }
	//## // ENVENT HANDLING

    static bool IsInMenu()
    {
        return UnitySceneManager.LastLoadedScene == UnitySceneManager.mainMenu ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.carLevelSelect ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.leaderboard ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.achievements ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.selectSkin ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.magazines ||
            UnitySceneManager.LastLoadedScene == UnitySceneManager.selectDifficulty;
    }
}
