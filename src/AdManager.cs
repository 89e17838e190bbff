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
		AdsPlugin.OnFullscreenAdFail += HandleFullscreenAdFail;
		AdsPlugin.OnFullscreenAdEnded += HandleFullscreenAdEnded;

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

        BlockAllAds();

	}

    void OnDestroy(){
		AdsPlugin.OnFullscreenAdFail -= HandleFullscreenAdFail;
		AdsPlugin.OnFullscreenAdEnded -= HandleFullscreenAdEnded;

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
	}
	
	private void Init(){
	}

	private IEnumerator ShowAdsAtStartDelayed(){
		yield return new WaitForSeconds(0.1f);
		ShowAdsAtStart();
	}

	private void ShowAdsAtStart() {
        ShowProperBannerIfPossible();
	}

	void HandleEnableAllTouches(){
		AdsPlugin.EnableAllTouches();
	}
	
	void HandleDisableAllTouches(){
		AdsPlugin.DisableAllTouches();
	}

	private void HandleMenuManagerInstanceMenuClose(Menu menu){
	}

	private void HandleMenuManagerInstanceMenuOpen(Menu menu){
	}

	private void HandleMenuManagerInstanceMenuOpened(Menu menu){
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
	}

    public static void BlockAllAds(){
		#if !UNITY_EDITOR
			AdsPlugin.Instance().BlockAllAds();
		#endif
	}

	public static void UnblockAllAds(){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
            #if !UNITY_EDITOR
                AdsPlugin.Instance().UnblockAllAds();
            #endif
        }
	}

    public static void ShowMoreGames(){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
            #if !UNITY_EDITOR
                AdsPlugin.Instance().ShowMoreGames();
            #endif
        }
    }

    public static void ShowFullScreen(){

        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
                Notifications.Publish(StringNameSpace.debug_log + StringNameSpace.colon + "AdManageer.showFullScreen()");
	#if !UNITY_EDITOR
		AdsPlugin.Instance().ShowFullscreenAd();
	#endif
        }
    }

	public static void ShowFullScreen(string variant){
        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
	#if !UNITY_EDITOR
		AdsPlugin.Instance().ShowFullscreenAd(variant);
	#endif
        }
	}

	public static void ShowFullScreen(string variant, bool alwaysShow){
		if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0 || alwaysShow)
		{
			#if !UNITY_EDITOR
			AdsPlugin.Instance().ShowFullscreenAd(variant);
			#endif
		}
	}

    public static void ShowVideoAd(string variant){

        if (PlayerPrefs.GetInt("finished_level_count_since_game_launched_without_atr_consent") > 0)
        {
	#if UNITY_EDITOR
			OnVideAdWatchingSuccess();
	#else
			AdsPlugin.Instance().ShowVideoAd(variant);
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
		AdsPlugin.Instance().ShowFullbannerAd();
	#endif
        }
    }

	public static void ShowBanner(){
        
        if (Storage.GetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent) > 0)
        {
	#if !UNITY_EDITOR
		AdsPlugin.Instance().ShowBanner("game");
	#endif
        }
	}

    public static void ShowBannerWithVariant(string variant)
    {

        if (Storage.GetInt(PrefNamesInt.finished_level_count_since_game_launched_without_atr_consent) > 0)
        {
#if !UNITY_EDITOR
            AdsPlugin.Instance().ShowBanner(variant);
#endif
        }
    }

    public static void HideBanner(){
        Debug.LogError("HideBanner");

	#if !UNITY_EDITOR
		AdsPlugin.Instance().HideBanner();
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

	void HandleLevelLoaded(){
	}

	void HandleGameFinished(){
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
