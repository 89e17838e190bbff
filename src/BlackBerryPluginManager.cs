using System.Collections.Generic;
using P31;
using UnityEngine;

/// <summary>
/// Platform manager for BlackBerry; it reuses the Android etcetera and GPS providers for utilities
/// and game services.
/// </summary>
public class BlackBerryPluginManager : PlatformPluginManager
{

    /// <summary>
    /// Maps each provider to its array of keys.
    /// </summary>
    protected Dictionary<string, string[]> providerKey;
    protected AndroidEtceteraProvider etcetera;
    protected AndroidGPSProvider gameCenter;
    protected BlackBerryInappProvider storeKit;
    /// <summary>
    /// Semafor object used in the background-return handling.
    /// </summary>
    protected Semafor backgroundSemafor;

    #region Providers

    /// <summary>
    /// Ads currently in use for interstitials, more-games and banners.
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

    /// <summary>
    /// Overrides the platform setup; InitUtilityProviders and InitAdProviders are the hooks it
    /// fills.
    /// </summary>
    public override void Initialize()
    {
    }


    public override void ShowBanner(BannerParameters bannerParameters)
    {
    }

    /// <summary>
    /// Banner call that also takes a variant name.
    /// </summary>
    public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
    {
    }


    public override void HideBanner()
    {
    }

    /// <summary>
    /// Block and unlock switch every ad off and back on.
    /// </summary>
    public override void BlockAllAds()
    {
    }

    public override void UnlockAllAds()
    {
    }

    public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
    {
    }

    public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
    {
    }

    public override void ReportAchievement(string achievementId, float percent)
    {
    }

    public override void ResetAchievements()
    {
    }

    public override void ShowAchievements()
    {
    }

    public override void ReportScore(int score, string leaderboardId)
    {
    }


    public override void GetWorldRank(string leaderboard)
    {
    }

    /// <summary>
    /// Purchase calls are handed to storeKit, which is a BlackBerryInappProvider.
    /// </summary>
    public override void InitInapps(string[] keys)
    {
    }

    public override void BuyInapp(string key)
    {
    }

    public override void DisplayAppInStore(string appId)
    {
    }

    public override void RestoreInapps()
    {
    }

    /// <summary>
    /// Popup with the given buttons; ShowPrompt adds placeholder fields and autocomplete.
    /// </summary>
    public override void ShowPopup(string title, string message, string[] buttons)
    {
    }

    public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
    {
    }

    public override void ShowUpdatePopup()
    {
    }

    public override void GetChallengeCounts()
    {
    }
    #endregion

    #region Event Callback
    public void OnBannerHide()
    {
    }

    public void OnBannerIsNotShown()
    {
    }
    #endregion

    #region PlatformPluginManager Callbacks

    protected override void InitUtilityProviders()
    {
    }

    protected override void InitAdProviders()
    {
    }
    #endregion

    #region Permant blockade
    /// <summary>
    /// Named as a permanent block on back-from-background handling.
    /// </summary>
    private void BlockBackFromBackground()
    {
    }

    private void InitPlist()
    {
    }
    #endregion
}
