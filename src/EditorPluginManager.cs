using System.Collections.Generic;
using P31;
using UnityEngine;

/// <summary>
/// Platform manager used when running in the editor.
/// </summary>
public class EditorPluginManager : PlatformPluginManager
{

    #region Providers

    /// <summary>
    /// Only interstitial and banner ads are tracked here; there is no separate more-games slot.
    /// </summary>
    protected Ad actualAd;
    protected Ad actualBanner;

    /// <summary>
    /// Propeller's tournaments are launched through this provider.
    /// </summary>
    protected PropellerSDKProvider propeller;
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
        InitParams();
        base.Initialize();
    }


    /// <summary>
    /// A banner goes through the banner sequence; the ad it picks is shown as a banner.
    /// </summary>
    public override void ShowBanner(BannerParameters bannerParameters)
    {
        bannerRequest = bannerParameters;
        base.ShowBanner(bannerParameters);
        bannerRequest = null;
    }

    /// <summary>
    /// The editor's networks have no banner placements: a variant's banner follows the sequence.
    /// </summary>
    public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
    {
        PluginHelper.DLog("Editor banner for " + bannerVariant);
        ShowBanner(bannerParameters);
    }


    public override void HideBanner()
    {
        HideProviderBanner(ref actualBanner);
    }

    public override void BlockAllAds()
    {
        base.BlockAllAds();
        PluginHelper.DLog("Editor blocks all ads");
    }

    public override void UnlockAllAds()
    {
        base.UnlockAllAds();
    }

    public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
    {
        PluginHelper.DLog("Editor shows leaderboard " + leaderboardId + " (" + timeScope + ")");
    }

    public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
    {
        PluginHelper.DLog("Editor shows leaderboards (" + timeScope + ")");
    }

    /// <summary>
    /// The parameter name differs from the base signature's, which does not matter for an override.
    /// An achievement reported at 100 percent is kept as reached.
    /// </summary>
    public override void ReportAchievement(string achevemenetId, float percent)
    {
        PluginHelper.DLog("Editor reports achievement " + achevemenetId + " at " + percent + "%");
        if (percent >= 100 && !IsAchievementReached(achevemenetId))
        {
            PlayerPrefs.SetString(reachedAchievementsKey, PlayerPrefs.GetString(reachedAchievementsKey) + achevemenetId + ";");
        }
    }

    public override void ResetAchievements()
    {
        PlayerPrefs.DeleteKey(reachedAchievementsKey);
    }

    public override void ShowAchievements()
    {
        PluginHelper.DLog("Editor shows achievements: " + PlayerPrefs.GetString(reachedAchievementsKey));
    }

    public override void ReportScore(int score, string leaderboardId)
    {
        PluginHelper.DLog("Editor reports score " + score + " to " + leaderboardId);
    }

    public override void GetWorldRank(string leaderboard)
    {

    }

    /// <summary>
    /// The editor has no store: it takes the keys, and every purchase fails, as with a player who
    /// does not pay.
    /// </summary>
    public override void InitInapps(string[] keys)
    {
        PluginHelper.DLog("Editor store has the in-apps " + string.Join(", ", keys));
        OnInitInappsSuccessfull();
    }

    public override void BuyInapp(string key)
    {
        PluginHelper.DLog("Editor store takes no money: " + key + " is not bought");
        OnPurchaseFail(key);
    }

    /// <summary>
    /// Extra override that the BlackBerry manager does not have.
    /// </summary>
    public override void UnlockInapp(string key)
    {

    }

    public override void DisplayAppInStore(string appId)
    {
        PluginHelper.DLog("Editor shows app " + appId + " in store");
    }
    /// <summary>
    /// Nothing was bought, so nothing is restored.
    /// </summary>
    public override void RestoreInapps()
    {
        PluginHelper.DLog("Editor store restores nothing");
        OnRestoreInappsSuccesssfull();
    }

    /// <summary>
    /// An alert that OnGUI draws until one of its buttons is clicked.
    /// </summary>
    public override void ShowPopup(string title, string message, string[] buttons)
    {
        this.title = title;
        this.message = message;
        this.buttons = buttons;
        alertActive = true;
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

    public override bool LaunchPropeller()
    {
        return propeller.Launch();
    }

    public override bool LaunchPropellerAferMatch(int score)
    {
        return propeller.LaunchAfterMatch(score);
    }

    /// <summary>
    /// The editor shows the house prompts in its OnGUI icon popup.
    /// </summary>
    public override bool ShowValvitixPrompt(string variant, bool now)
    {
        if (newValvitixPrompt == null)
            newValvitixPrompt = CreateValvitixPrompt<EditorPopupWithIcon>();
        return newValvitixPrompt.ShowPrompt(variant, now);
    }
    #endregion

    #region Editor answers

    // The editor has no store, game service or mail: it owns nothing. Its ads come from the
    // providers registered under the tags of its sequences.

    /// <summary>
    /// The provider of the ad's tag shows it, as a banner while one is asked for; an ad whose tag
    /// has no provider here is not shown, and the sequence goes on to its next entry.
    /// </summary>
    protected override bool TryShowAd(Ad ad)
    {
        return ShowByProvider(ad, ref actualAd, ref actualBanner);
    }

    protected override bool TryShowMoreGames(Ad ad)
    {
        return ShowMoreGamesByProvider(ad);
    }

    /// <summary>
    /// The editor keeps the reached achievements in the player prefs.
    /// </summary>
    const string reachedAchievementsKey = "EditorReachedAchievements";

    public override bool IsAchievementReached(string achievementId)
    {
        return System.Array.IndexOf(PlayerPrefs.GetString(reachedAchievementsKey).Split(';'), achievementId) >= 0;
    }

    public override string GetAppLink()
    {
        return "";
    }

    /// <summary>
    /// The editor's device holds the apps that the config names in installedApps: the answer is
    /// the apps asked about that are not installed.
    /// </summary>
    public override void CheckThatAppsAreInstalled(string[] appIds)
    {
        PMXmlValue installedApps;
        string[] installed = localXML.TryGetValue("installedApps", out installedApps) ? installedApps.ToString().Split(',') : new string[0];
        List<string> notInstalled = new List<string>();
        foreach (string appId in appIds)
            if (System.Array.IndexOf(installed, appId) < 0)
                notInstalled.Add(appId);
        PluginHelper.DLog("Editor has installed " + string.Join(", ", installed) + "; not installed: " + string.Join(", ", notInstalled.ToArray()));
        OnCheckAppsInstalled(notInstalled.ToArray());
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
        propeller = CreateProvider<PropellerSDKProvider>();
        propeller.FailEvent += OnPropellerFail;
        propeller.EndGUIEvent += OnPropellerEndGUI;
        propeller.StartMatchEvent += OnPropellerStartMatch;
        propeller.UpdateChallengeCountEvent += OnPropellerUpdateChallengeCount;
        propeller.FalseBackFromBackgroundEvent += OnFalseBackFromBackground;
        propeller.Initialize(transform);
    }

    /// <summary>
    /// The editor shows its interstitials and banners through AdMob ("adm", "adb") and its
    /// interstitials and more games through Chartboost ("cb").
    /// </summary>
    protected override void InitAdProviders()
    {
        // The editor's providers stay the same whatever config is read.
        if (adsProviders != null)
            return;
        adsProviders = new Dictionary<string, IAdsProvider>();
        InitValvitixProvider("adm", ValvitixBanner.InterestitialProvider.AM);
        adsProviders["adb"] = adsProviders["adm"];
        InitValvitixProvider("cb", ValvitixBanner.InterestitialProvider.CB);
    }
    #endregion

    #region Params

    /// <summary>
    /// Sets up the parameters used in the editor.
    /// </summary>
    private void InitParams()
    {
        appId = PluginManager.Instance().AppId;
        isLandscape = Screen.width > Screen.height;
    }

    #endregion

    /// <summary>
    /// Flags and texts that hold the state of a prompt or alert for OnGUI to draw.
    /// </summary>
    bool promptActive;
    bool alertActive;

    string title;
    string message;
    string[] buttons;
    string[] placeholders;

    /// <summary>
    /// Unity may call OnGUI several times a frame, so drawing has to follow only these fields.
    /// </summary>
    void OnGUI()
    {
        if (!alertActive)
            return;
        GUI.Label(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, 30), title);
        GUI.Label(new Rect(Screen.width / 4, Screen.height / 4 + 40, Screen.width / 2, 60), message);
        for (int i = 0; i < buttons.Length; i++)
        {
            if (GUI.Button(new Rect(Screen.width / 4 + i * 110, Screen.height / 2, 100, 30), buttons[i]))
            {
                alertActive = false;
                OnPopupClick(buttons[i]);
            }
        }
    }

    /// <summary>
    /// Static delegate shared by all instances, paired with the static blocker below.
    /// </summary>
    private static AdAction falseBackFromBackgroundEvent;
    private void OnFalseBackFromBackground()
    {
    }

    private static void BlockFalseBackFromBackground()
    {
    }
}
