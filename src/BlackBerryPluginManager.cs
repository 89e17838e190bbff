/*
 * Runs the game's platform services on BlackBerry on top of PlatformPluginManager. Ads go through
 * one BlackBerryAdsProvider registered under the "bb" tag, leaderboards and achievements through a
 * game-services provider, popups through an etcetera provider, and purchases through
 * BlackBerryInappProvider. Initialize creates the background semaphore and reads the app id and
 * orientation before base.Initialize runs. Each provider that opens a native screen blocks the
 * semaphore through BlockBackFromBackground, and OnApplicationPause uses it to skip the base pause
 * handling on those returns. Most interface calls forward one to one to the matching provider.
 */
using System.Collections.Generic;
using P31;
using UnityEngine;

public class BlackBerryPluginManager : PlatformPluginManager
{

    /// <summary>
    /// Provider keys read by ReadProviderKeys and handed to InitProvider.
    /// </summary>
    protected Dictionary<string, string[]> providerKey;
    protected AndroidEtceteraProvider etcetera;
    protected AndroidGPSProvider gameCenter;
    protected BlackBerryInappProvider storeKit;
    /// <summary>
    /// Blocked through each provider's FalseBackFromBackgroundEvent and read by
    /// IsReturnFromNativeScreen in OnApplicationPause.
    /// </summary>
    protected Semafor backgroundSemafor;

    #region Providers

    /// <summary>
    /// The ad, more-games entry and banner on screen now; actualAd and actualBanner are passed by
    /// ref to ShowByProvider and HideProviderBanner, which can replace them.
    /// </summary>
    protected Ad actualAd;
    protected Ad actualMoreGames;
    protected Ad actualBanner;
    #endregion

    #region Monobehaviour metods

    void Start()
    {
    }

    void Update()
    {
    }
    #endregion

    #region IPluginManager methods

    public override void Initialize()
    {
        // The semaphore, app id and orientation are set before base.Initialize. Landscape requires
        // the width to be strictly larger, so a 1280 by 720 screen is landscape and a square
        // screen is portrait.
        backgroundSemafor = new Semafor();
        appId = PluginManager.Instance().AppId;
        isLandscape = Screen.width > Screen.height;
        base.Initialize();
    }


    public override void ShowBanner(BannerParameters bannerParameters)
    {
        // bannerRequest is non-null only during the base call, the window in which TryShowAd shows
        // an ad as a banner; clearing it afterwards keeps later interstitials from being taken as
        // banners.
        bannerRequest = bannerParameters;
        base.ShowBanner(bannerParameters);
        bannerRequest = null;
    }

    /// <summary>
    /// Banner call that also takes a variant name; the variant names the game's place, which the
    /// networks do not know, so its banner follows the banner sequence.
    /// </summary>
    public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
    {
        ShowBanner(bannerParameters);
    }


    public override void HideBanner()
    {
        // actualBanner goes by ref so the provider that shows the banner is the one asked to hide
        // it.
        HideProviderBanner(ref actualBanner);
    }

    public override void BlockAllAds()
    {
        base.BlockAllAds();
        // Blocking ads also hides a banner already on screen; UnlockAllAds does not bring it back.
        HideBanner();
    }

    public override void UnlockAllAds()
    {
        base.UnlockAllAds();
    }

    public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
    {
        gameCenter.ShowLeaderboard(leaderboardId, timeScope);
    }

    public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
    {
        gameCenter.ShowLeaderboards(timeScope);
    }

    public override void ReportAchievement(string achievementId, float percent)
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

    public override void ReportScore(int score, string leaderboardId)
    {
        gameCenter.ReportScore(score, leaderboardId);
    }


    public override void GetWorldRank(string leaderboard)
    {
        gameCenter.GetWorldRank(leaderboard);
    }

    public override void InitInapps(string[] keys)
    {
        storeKit.InitInapps(keys);
    }

    public override void BuyInapp(string key)
    {
        storeKit.BuyInapp(key);
    }

    public override void DisplayAppInStore(string appId)
    {
        // Opens the store page through the appworld URL scheme with the id appended; GetAppLink
        // builds the same form of link for this app's own id.
        Application.OpenURL("appworld://content/" + appId);
    }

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

    public override void GetChallengeCounts()
    {
    }
    #endregion

    #region Event Callback
    public void OnBannerHide()
    {
        bannerIsVisible = false;
    }

    /// <summary>
    /// Unlike OnBannerHide, a banner that was not shown also drops actualBanner, so no later hide
    /// is sent for it.
    /// </summary>
    public void OnBannerIsNotShown()
    {
        bannerIsVisible = false;
        actualBanner = null;
    }
    #endregion

    #region PlatformPluginManager Callbacks

    protected override void InitUtilityProviders()
    {
        // The utility providers are given BlockBackFromBackground, so a native screen one of them
        // opens marks the next resume as one of the app's own.
        etcetera = CreateEtcetera(BlockBackFromBackground);

        gameCenter = CreateGameServices(BlockBackFromBackground);

        storeKit = CreateProvider<BlackBerryInappProvider>();
        storeKit.FalseBackFromBackgroundEvent += BlockBackFromBackground;
        storeKit.InitInappsSuccessfullEvent += OnInitInappsSuccessfull;
        storeKit.PurchaseSucesfullEvent += OnPurchaseSucesfull;
        storeKit.PurchaseFailEvent += OnPurchaseFail;
        storeKit.RestoreInappsSuccessfullEvent += OnRestoreInappsSuccesssfull;
        storeKit.RestoreInappsFailEvent += OnRestoreInappsFail;
        // Initialized after its handlers are attached, with the manager's transform as parent and
        // an empty ids array, which this provider does not read.
        storeKit.Initialize(transform, new string[0]);
    }

    protected override void InitAdProviders()
    {
        // The providers stay the same whatever config is read later.
        if (adsProviders != null)
            return;
        // The keys are read only on the first call; InitProvider creates the "bb" provider with
        // them and wires its banner and background callbacks.
        providerKey = ReadProviderKeys();
        adsProviders = new Dictionary<string, IAdsProvider>();
        InitProvider<BlackBerryAdsProvider>("bb", providerKey, OnBannerHide, OnBannerIsNotShown, BlockBackFromBackground);
    }
    #endregion

    #region Permant blockade
    private void BlockBackFromBackground()
    {
        backgroundSemafor.Block();
    }

    private void InitPlist()
    {
    }

    /// <summary>
    /// A return from one of our own native screens is not a resume from the background.
    /// </summary>
    public override void OnApplicationPause(bool pause)
    {
        if (!IsReturnFromNativeScreen(pause, backgroundSemafor))
            base.OnApplicationPause(pause);
    }
    #endregion

    #region Routing
    /// <summary>
    /// The provider of the ad's tag shows it, as a banner while one is asked for.
    /// </summary>
    protected override bool TryShowAd(Ad ad)
    {
        return ShowByProvider(ad, ref actualAd, ref actualBanner);
    }

    protected override bool TryShowMoreGames(Ad ad)
    {
        // actualMoreGames changes only when a provider took the request, so a refused request
        // leaves the previous entry in place.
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
        return "appworld://content/" + appId;
    }

    #endregion
}
