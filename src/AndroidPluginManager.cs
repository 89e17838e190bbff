#define empty_test_OPTIMIZATION
#define empty_test_BANNER
using System.Collections.Generic;
using ex2D.util;
using UnityEngine;

/// <summary>
/// Android entry point that sends the platform-neutral calls to the ad, game-service, billing and
/// popup providers.
/// </summary>
public class AndroidPluginManager : PlatformPluginManager
{
	//Dictionary for key = provider name, value = keys;
	protected Dictionary<string, string[]> providerKey;
	
	//Providers w/o inplement IAdsProvider tying interface.
	protected AndroidEtceteraProvider etcetera;
	protected AndroidGPSProvider gameCenter;
	protected AndroidIABProvider storeKit;
	
	/// <summary>
	/// Counts open native screens, so returning from them is not taken as a real resume from the
	/// background.
	/// </summary>
	protected Semafor backgroundSemafor;
	
	//Actually shown ads and banner.
	protected Ad actualAd;
	/// <summary>
	/// Current ad for each slot; interstitial, more games and banner are tracked apart, so one can
	/// run while another is up.
	/// </summary>
	protected Ad actualMoreGames;
	protected Ad actualBanner;
	
	// Here the providers are initializing.
	void Start() {}
	/// <summary>
	/// Polls every frame, so any work added here must stay cheap.
	/// </summary>
	private void Update() {}
	public override void Initialize()
	{
		backgroundSemafor = new Semafor();
		appId = PluginManager.Instance().AppId;
		isLandscape = Screen.width > Screen.height;
		base.Initialize();
	}

	public override void ShowBanner(BannerParameters bannerParameters)
	{
		bannerRequest = bannerParameters;
		base.ShowBanner(bannerParameters);
		bannerRequest = null;
	}
	
	/// <summary>
	/// A variant names the game's place for the banner (mainMenu, game), which the networks do not
	/// know: its banner follows the banner sequence.
	/// </summary>
	public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
	{
		ShowBanner(bannerParameters);
	}
	
	/////// Banner methods
	/// <summary>
	/// Hides the banner.
	/// </summary>
	public override void HideBanner()
	{
		HideProviderBanner(ref actualBanner);
	}
	
	/// <summary>
	/// Lock work any adse;
	/// </summary>
	public override void BlockAllAds()
	{
		base.BlockAllAds();
		HideBanner();
	}
	
	/// <summary>
	/// Unlocks work any ads.
	/// </summary>
	public override void UnlockAllAds()
	{
		base.UnlockAllAds();
	}
	
	/// <summary>
	/// Gps manager functions.
	/// </summary>
	/// <param name='leaderboardId'>
	/// Leaderboard identifier.
	/// </param>
	public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		gameCenter.ShowLeaderboard(leaderboardId, timeScope);
	}
	
	public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		gameCenter.ShowLeaderboards(timeScope);
	}

	public override void ReportAchievement (string achievementId, float percent)
	{
		gameCenter.ReportAchievement(achievementId, percent);
	}

	public override void ResetAchievements()
	{
		gameCenter.ResetAchievements();
	}

	public override void ShowAchievements()
	{
		gameCenter.ShowAchievements();
	}

	//Same implementation for all platforms.
	public override void ReportScore (int score, string leaderboardId)
	{
		gameCenter.ReportScore(score, leaderboardId);
	}
	/// <summary>
	/// The answer comes later through the GPS provider's rank events, not as a return value.
	/// </summary>
	public override void GetWorldRank(string leaderboard)
	{
		gameCenter.GetWorldRank(leaderboard);
	}

	/// <summary>
	/// Inits the inapps.
	/// </summary>
	/// <param name='keys'>
	/// Keys.
	/// </param>
	public override void InitInapps(string[] keys)
	{
		storeKit.InitInapps(keys);
	}
	
	/// <summary>
	/// Buies the inapp.
	/// </summary>
	/// <param name='key'>
	/// Product ID.
	/// </param>
	public override void BuyInapp(string key)
	{
		storeKit.BuyInapp(key);
	}
	
	/// <summary>
	/// Opens specified app in app store.
	/// </summary>
	/// <param name='appId'>
	/// Id of an app.
	/// </param>
	public override void DisplayAppInStore(string appId)
	{
		Application.OpenURL("market://details?id=" + appId);
	}

	/// <summary>
	/// Restores the inapps.
	/// </summary>
	public override void RestoreInapps()
	{
		storeKit.RestoreInapps();
	}

    public override void ShowPopup(string title, string message, string[] buttons)
    {
        etcetera.ShowPopup(title, message, buttons);
    }

    public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
    {
        etcetera.ShowPrompt(title, message, placeHolders, autocomplete);
    }

    public override void ShowUpdatePopup()
    {
        etcetera.ShowUpdatePopup(actualVersionOnAppstore, updateString);
    }

    /// <summary>
    /// An empty body on Android; it exists only to satisfy the base class.
    /// </summary>
    public override void GetChallengeCounts() {}

//events.
#region Banner events
	public void OnBannerHide()
	{
		bannerIsVisible = false;
	}
	/// <summary>
	/// Forwarded from the current banner provider, so the game can fill or free the space kept for
	/// the banner.
	/// </summary>
	public void OnBannerIsNotShown()
	{
		bannerIsVisible = false;
		actualBanner = null;
	}
#endregion
#region Launch methods
	/// <summary>
	/// Utility providers without IAdsProvider (etcetera, GPS, billing) start here, separately from
	/// the ad providers.
	/// </summary>
	protected override void InitUtilityProviders()
	{
		etcetera = CreateEtcetera(BlockBackFromBackground);

		gameCenter = CreateGameServices(BlockBackFromBackground);

		storeKit = CreateProvider<AndroidIABProvider>();
		storeKit.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		storeKit.InitInappsSuccessfullEvent += OnInitInappsSuccessfull;
		storeKit.PurchaseSucesfullEvent += OnPurchaseSucesfull;
		storeKit.PurchaseFailEvent += OnPurchaseFail;
		storeKit.RestoreInappsSuccessfullEvent += OnRestoreInappsSuccesssfull;
		storeKit.RestoreInappsFailEvent += OnRestoreInappsFail;
	}

	/// <summary>
	/// Reads the provider keys of the config (tag = comma-separated ids, the provider's name first),
	/// starts billing and analytics with theirs, and registers every ad provider under its tag; one
	/// without keys stays disabled.
	/// </summary>
	protected override void InitAdProviders()
	{
		// The providers stay the same whatever config is read later.
		if (adsProviders != null)
			return;
		providerKey = ReadProviderKeys();

		if (providerKey.ContainsKey("iab"))
			storeKit.Initialize(transform, providerKey["iab"]);
		if (providerKey.ContainsKey("flurry"))
			CreateProvider<AndroidFlurryProvider>().Initialize(providerKey["flurry"]);

		adsProviders = new Dictionary<string, IAdsProvider>();
		InitProvider<AndroidAdMobProvider>("adm");
		adsProviders["adb"] = adsProviders["adm"];
		InitProvider<AndroidAdbuddizProvider>("abz");
		InitProvider<AndroidAppLovinProvider>("apl");
		InitProvider<AndroidBurstlyProvider>("bst");
		InitProvider<AndroidChartBoostProvider>("cb");
		InitProvider<AndroidEverbadgeProvider>("evb");
		InitProvider<AndroidFastRevmobProvider>("frm");
		InitProvider<AndroidLinkPopupProvider>("lnk");
		InitProvider<AndroidMdotMProvider>("mdm");
		InitProvider<AndroidMopubProvider>("mp");
		InitProvider<AndroidPlayHavenProvider>("ph");
		InitProvider<AndroidRevmobProvider>("rm");
	}

	private void InitProvider<T>(string tag) where T : MonoBehaviour, IAdsProvider
	{
		InitProvider<T>(tag, providerKey, OnBannerHide, OnBannerIsNotShown, BlockBackFromBackground);
	}
#endregion

#region Overrided parent methods
	/// <summary>
	/// Marks the next return from the background as caused by our own native screen, so it does not
	/// count as a resume.
	/// </summary>
	private void BlockBackFromBackground()
	{
		backgroundSemafor.Block();
	}

	/// <summary>
	/// A return from one of our own native screens is not a resume from the background.
	/// </summary>
	public override void OnApplicationPause(bool pause)
	{
		if (!IsReturnFromNativeScreen(pause, backgroundSemafor))
			base.OnApplicationPause(pause);
	}

    private void InitPlist() { }
#endregion

#region Routing
	/// <summary>
	/// The provider of the ad's tag shows it, as a banner while one is asked for; an ad whose tag
	/// has no enabled provider is not shown, and the sequence goes on to its next entry.
	/// </summary>
	protected override bool TryShowAd(Ad ad)
	{
		return ShowByProvider(ad, ref actualAd, ref actualBanner);
	}

	protected override bool TryShowMoreGames(Ad ad)
	{
		if (!ShowMoreGamesByProvider(ad))
			return false;
		actualMoreGames = ad;
		return true;
	}

	public override bool IsAchievementReached(string achievementId)
	{
		return gameCenter.IsAchievementReached(achievementId);
	}

	public override string GetAppLink()
	{
		return "market://details?id=" + Application.identifier;
	}

#endregion
}
