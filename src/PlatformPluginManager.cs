/*
 * Gives platform plugin managers a shared Unity MonoBehaviour base: platform services such as
 * leaderboards, purchases and popups are abstract or have do-nothing defaults, while the ad logic
 * lives here. Initialize reads the local data.xml or built-in defaults, then the remote config
 * through PluginHelper.ReadXml, and raises PluginManagerIsReadyEvent when that read ends. A config
 * load stacks config maps, builds the ad sequences, sets delayBetweenAds, prepares providers,
 * saves parameters and sets isXMLReaded. Interstitials, banners and more games run only once
 * isInitialized and isXMLReaded both hold. Results reach the game through events. Pause and quit
 * reschedule local notifications, and quit also writes localParameters to data.xml.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using UnityEngine;

/// <summary>
/// Implements interface IPlatformPluginManager and provides common representation for it
/// Defines all common methods for platform plugins to provide the same publicly accessable methods for developer
/// For example:
/// In order to report achievement developer should always call PlatformPluginManager.ReportAchievement(achievementId, value)
/// This method calls platform method (or platform plugin method) to report achievement independently of mobile or game center.
/// Abstract methods must be implemented in concrete Plugin Manager such as IosPluginManager or AndroidPluginManager and provide their platform-dependant implementation.
/// Also this class defines all realization of ads providers. Concrete implementations are 
/// AdmobProvider, StartAppProvider, AdColonyProvider, ChartboostProvider, AvocarrotProvider, AvocarrotInterstitialCrossPromoAdProvider,
/// PMInHouseCrossPromoProvider ...
/// All other common things gading includes RestKit, XMLs readings and writings, UI component (like interstitial ads home screen).
/// </summary>
public abstract partial class PlatformPluginManager : MonoBehaviour, IPlatformPluginManager
{
    /** xml reading part **/
    // param name - content
    protected Dictionary<string, PMXmlValue> remoteParameters;
    /// <summary>
    /// Merged config keyed by parameter name. RefreshConfig, InitSequences and ShowAdIfPossible
    /// read it, and it must hold "xmlUrl" and "adSequence" before they run. InitDefaultXmlParams
    /// replaces it with a fresh map of built-in defaults when no readable data.xml exists.
    /// </summary>
    protected Dictionary<string, PMXmlValue> localXML;
    /// <summary>
    /// Name and value pairs that OnApplicationQuit writes as child elements of rootnode in
    /// data.xml. Initialize replaces it with an empty map, so entries from an earlier
    /// initialisation are dropped.
    /// </summary>
    protected Dictionary<string, string> localParameters;
    /// <summary>
    /// Providers keyed by name. The base InitAdProviders only creates the map when it is null, so
    /// entries already added survive later config loads.
    /// </summary>
    protected Dictionary<string, IAdsProvider> adsProviders;
    protected string appstoreLang;
    protected string androidLang;

    /** Ad variables that manager should count ad count and ad failed count from last ad. **/
    protected bool isInteractiveAdActive;
    /// <summary>
    /// Created on first use by ShowInteractiveAdWithVariant, and replaced by InitInteractiveAd on
    /// mobile platforms. HideInteractiveAd clears the active flag but keeps the instance, and the
    /// next show then builds a new one.
    /// </summary>
    protected InteractiveAdsManager interactiveAdsManager;

    /// <summary>
    /// Position in the interstitial cycle. ShowAdIfPossible takes it modulo 50, or modulo 100 when
    /// doubleAdsOn is set, and caps it before adding one. OnApplicationQuit saves it under
    /// "adsCount", capped at 49 or 99.
    /// </summary>
    protected int failCounter;
    /// <summary>
    /// Index into bannerSequence. A failed banner moves it on while it is below the sequence size.
    /// A shown banner leaves it unchanged, and from 2 on ShowBanner uses a fixed banner variant
    /// instead of the sequence.
    /// </summary>
    protected int failBannerCounter;
    /// <summary>
    /// Value of Time.realtimeSinceStartup at the last ad. Zero is read as "no ad yet", which lets
    /// the first ad skip the delayBetweenAds check.
    /// </summary>
    protected float lastTimeOfShowingAd;
    protected Ad lastAd;
    /// <summary>
    /// Set at the start of Initialize, before any config has been read. RefreshConfig returns early
    /// without it.
    /// </summary>
    protected bool isInitialized;
    /// <summary>
    /// Set at the end of LoadXmlWithName and ConfigXmlInterpretation, once sequences and providers
    /// exist. Every ad method that depends on a sequence checks it first.
    /// </summary>
    protected bool isXMLReaded;
    protected bool readingXML;
    /// <summary>
    /// Reset through SetAdShowedFalse by Initialize and after each config load. ShowAdIfPossible
    /// queries it through AdShowed when it shows nothing.
    /// </summary>
    protected Semafor adShowed;
    protected bool bannerShowed;
    /// <summary>
    /// After the first more-games ad a provider accepts, ShowMoreGames asks the sequence for entry
    /// 2 instead of entry 1.
    /// </summary>
    protected bool moreGamesShowed;
    protected bool bannerIsVisible;
    /// <summary>
    /// While true, a resume skips the launch-notification checks and the reload of notifications
    /// from the config.
    /// </summary>
    protected bool buyingInAppInProgress; //See OnApplicationPause.
    private Dictionary<string, float> adsWeights;
    protected bool gameCenterDisplayed;
    protected bool etceteraDisplayed;
    /// <summary>
    /// Toggled by BlockAllAds and UnlockAllAds, which only set it and log.
    /// </summary>
    protected bool blockAllAds;
    /*We assume, you can use only one promp at time.
    So instead of using several variables, we can use one object.*/
    protected ValvitixPrompt valvitixPrompt;
    protected NewValvitixPrompt newValvitixPrompt;
    protected List<PMLocalNotification> localNotifications;
    /*FreePoints*/
    protected PMFreePointsEarning freePoints;
    /// <summary>
    /// GetNewConfig drops any config whose "isLandscape" differs from this value. LoadXmlWithName
    /// uses it to pick the "regular"/"web" or "landscape"/"weblandscape" variant lists.
    /// </summary>
    protected bool isLandscape;
    protected string appId;
    /// <summary>
    /// Passed as the third argument to PluginHelper.ReadXml by Initialize. Neither RefreshConfig
    /// overload passes it.
    /// </summary>
    protected float xmlUpdateIntervalHours;
    /// <summary>
    /// Re-read from localXML["xmlUrl"] on every Initialize and parameterless RefreshConfig, after
    /// the local config has been loaded.
    /// </summary>
    protected string xmlUrl;
    protected string actualVersion;
    protected int[] actualVersionParts;
    protected string adSequenceString;
    protected string saveAdsSequenceString;
    protected string doubleAdsSequenceString; // Weird name...
    protected string saveBannersSequenceString;
    protected string bannerSequenceString;
    protected string moreGamesSequenceString;
    /// <summary>
    /// Minimum gap, in seconds of Time.realtimeSinceStartup, between interstitials. The built-in
    /// default is 20.
    /// </summary>
    protected float delayBetweenAds;
    protected string actualVersionOnAppstore;
    protected int[] actualVersionOnAppstoreParts;
    protected DateTime timeOfChangeVersion;
    protected string updateString;
    /// <summary>
    /// Config maps stacked during one load, with the latest pushed on top for Peek. Each load sets
    /// it back to null at its end, so between loads ShowAdIfPossible takes the sequence name from
    /// localXML.
    /// </summary>
    private Stack<Dictionary<string, PMXmlValue>> xmlConfigs;
    /// <summary>
    /// Doubles the interstitial cycle from 50 to 100 positions in ShowAdIfPossible and in the
    /// quit-time cap.
    /// </summary>
    protected bool doubleAdsOn;

    private Dictionary<string, string> adSequencesStrings;
    private Dictionary<string, string> bannerSequencesStrings;
    private Dictionary<string, ValvitixPromptXmlValue> newPrompts;
    /// <summary>
    /// In-house games handed to MoreGamesUI when the more-games provider shows nothing.
    /// ShowMoreGames reads its Count, so it must be set before that fallback is reached.
    /// </summary>
    private Dictionary<string, MoreGamesXmlValue> moreGames;

    /*Interstitials sequences*/
    protected AdSequenceReader adSequence; //Default interstitial sequence.
    /// <summary>
    /// Each of these readers is replaced only when InitSequences finds its key in localXML.
    /// Otherwise the reader from an earlier load stays in place.
    /// </summary>
    protected AdSequenceReader saveAdsSequence;
    protected AdSequenceReader doubleAdsSequence;
    protected AdSequenceReader saveBannersSequence;
    protected AdSequenceReader bannerSequence;
    protected AdSequenceReader moreGamesSequence;
    /// <summary>
    /// Keyed by the sequence string itself. ShowAdIfPossible looks up the name held in the config,
    /// so that name must match a key that InitSequences added.
    /// </summary>
    protected Dictionary<string, AdSequenceReader> adSequences;
    /// <summary>
    /// Built like adSequences from "bannerSequence" and "bannerSequenceString", each keyed by its
    /// own string.
    /// </summary>
    protected Dictionary<string, AdSequenceReader> bannerSequences;
    
    #region Events

    /// <summary>
    /// Every event below keeps its handlers in a private delegate through explicit add and remove
    /// accessors. The matching On... method invokes that delegate directly and does nothing when no
    /// handler is attached.
    /// </summary>
    private AdActionStrings _adHandlerCheckAppsInstalledEvent;
    public event AdActionStrings CheckAppsInstalledEvent
    {
        add { _adHandlerCheckAppsInstalledEvent += value; }
        remove { _adHandlerCheckAppsInstalledEvent -= value; }
    }

    private AdAction _adHandlerEndOfAdEvent;
    public event AdAction EndOfAdEvent
    {
        add { _adHandlerEndOfAdEvent += value; }
        remove { _adHandlerEndOfAdEvent -= value; }
    }

    private AdAction _adHandlerAdFailEvent;
    public event AdAction AdFailEvent
    {
        add { _adHandlerAdFailEvent += value; }
        remove { _adHandlerAdFailEvent -= value; }
    }

    private AdAction _adHandlerDisableAllTouchesEvent;
    public event AdAction DisableAllTouchesEvent
    {
        add { _adHandlerDisableAllTouchesEvent += value; }
        remove { _adHandlerDisableAllTouchesEvent -= value; }
    }

    private AdAction _adHandlerEnableAllTouchesEvent;
    public event AdAction EnableAllTouchesEvent
    {
        add { _adHandlerEnableAllTouchesEvent += value; }
        remove { _adHandlerEnableAllTouchesEvent -= value; }
    }

    /// <summary>
    /// Raised by the two-argument OnGetWorldRankSucesfull with the score and the leaderboard. The
    /// one-argument overload raises GetWorldRankSucesfullEvent instead, so listeners must subscribe
    /// to the form the platform uses.
    /// </summary>
    private AdActionDoubleString _adHandlerGetWorldRankWithLeaderboardKeyEvent;

    public event AdActionDoubleString GetWorldRankWithLeaderboardKeyEvent
    {
        add { _adHandlerGetWorldRankWithLeaderboardKeyEvent += value; }
        remove { _adHandlerGetWorldRankWithLeaderboardKeyEvent -= value; }
    }

    private AdActionDoubleString _adHandlerGetBestRankWithLeaderboardEvent;

    public event AdActionDoubleString GetBestRankWithLeaderboardEvent
    {
        add { _adHandlerGetBestRankWithLeaderboardEvent += value; }
        remove { _adHandlerGetBestRankWithLeaderboardEvent -= value; }
    }

    /// <summary>
    /// Raised by the one-argument OnGetWorldRankSucesfull, which carries no leaderboard.
    /// </summary>
    private AdActionString _adHandlerGetWorldRankSucesfullEvent;
    public event AdActionString GetWorldRankSucesfullEvent
    {
        add { _adHandlerGetWorldRankSucesfullEvent += value; }
        remove { _adHandlerGetWorldRankSucesfullEvent -= value; }
    }

    private AdAction _adHandlerGetWorldRankFailEvent;
    public event AdAction GetWorldRankFailEvent
    {
        add { _adHandlerGetWorldRankFailEvent += value; }
        remove { _adHandlerGetWorldRankFailEvent -= value; }
    }

    private AdActionString _adHandlerGetBestRankSuccessEvent;
    public event AdActionString GetBestRankSuccessEvent
    {
        add { _adHandlerGetBestRankSuccessEvent += value; }
        remove { _adHandlerGetBestRankSuccessEvent -= value; }
    }

    private AdAction _adHandlerGetBestRankFailEvent;
    public event AdAction GetBestRankFailEvent
    {
        add { _adHandlerGetBestRankFailEvent += value; }
        remove { _adHandlerGetBestRankFailEvent -= value; }
    }
    
    private AdAction _adHandlerBackFromBackgroundEvent;
    public event AdAction BackFromBackgroundEvent
    {
        add { _adHandlerBackFromBackgroundEvent += value; }
        remove { _adHandlerBackFromBackgroundEvent -= value; }
    }

    private AdAction _adHandlerPluginManagerMakePauseEvent;
    
    public event AdAction PluginManagerMakePauseEvent
    {
        add { _adHandlerPluginManagerMakePauseEvent += value; }
        remove { _adHandlerPluginManagerMakePauseEvent -= value; }
    }

    private AdAction _adHandlerPluginManagerIsReadyEvent;
    public event AdAction PluginManagerIsReadyEvent
    {
        add { _adHandlerPluginManagerIsReadyEvent += value; }
        remove { _adHandlerPluginManagerIsReadyEvent -= value; }
    }

    private AdAction _adHandlerUpdatePopupFinnishedEvent;
    public event AdAction UpdatePopupFinnishedEvent
    {
        add { _adHandlerUpdatePopupFinnishedEvent += value; }
        remove { _adHandlerUpdatePopupFinnishedEvent -= value; }
    }

    private AdActionString _adHandlerPopupButtonClickEvent;
    public event AdActionString PopupButtonClickEvent
    {
        add { _adHandlerPopupButtonClickEvent += value; }
        remove { _adHandlerPopupButtonClickEvent -= value; }
    }

    private AdAction _adHandlerPopupCancelledEvent;
    public event AdAction PopupCancelledEvent
    {
        add { _adHandlerPopupCancelledEvent += value; }
        remove { _adHandlerPopupCancelledEvent -= value; }
    }

    private AdActionString _adHandlerPromptWithOneFieldFinishedEvent;
    public event AdActionString PromptWithOneFieldFinishedEvent
    {
        add { _adHandlerPromptWithOneFieldFinishedEvent += value; }
        remove { _adHandlerPromptWithOneFieldFinishedEvent -= value; }
    }

    private AdActionDoubleString _adHandlerPromptWithTwoFieldFinishedEvent;
    public event AdActionDoubleString PromptWithTwoFieldFinishedEvent
    {
        add { _adHandlerPromptWithTwoFieldFinishedEvent += value; }
        remove { _adHandlerPromptWithTwoFieldFinishedEvent -= value; }
    }

    private AdAction _adHandlerPromptCancelledEvent;
    public event AdAction PromptCancelledEvent
    {
        add { _adHandlerPromptCancelledEvent += value; }
        remove { _adHandlerPromptCancelledEvent -= value; }
    }

    private AdActionString _adHandlerStoreFailToOpenEvent;
    public event AdActionString StoreFailToOpenEvent
    {
        add { _adHandlerStoreFailToOpenEvent += value; }
        remove { _adHandlerStoreFailToOpenEvent -= value; }
    }

    private AdActionString _adHandlerStoreIsOpenEvent;
    public event AdActionString StoreIsOpenEvent
    {
        add { _adHandlerStoreIsOpenEvent += value; }
        remove { _adHandlerStoreIsOpenEvent -= value; }
    }

    private AdActionString _adHandlerStoreWasClosedEvent;
    public event AdActionString StoreWasClosedEvent
    {
        add { _adHandlerStoreWasClosedEvent += value; }
        remove { _adHandlerStoreWasClosedEvent -= value; }
    }

    private AdActionString _adHandlerPurchaseSucesfullEvent;
    public event AdActionString PurchaseSucesfullEvent
    {
        add { _adHandlerPurchaseSucesfullEvent += value; }
        remove { _adHandlerPurchaseSucesfullEvent -= value; }
    }

    private AdActionString _adHandlerPurchaseFailEvent;
    public event AdActionString PurchaseFailEvent
    {
        add { _adHandlerPurchaseFailEvent += value; }
        remove { _adHandlerPurchaseFailEvent -= value; }
    }

    private AdAction _adHandlerRestoreInappsSuccessfullEvent;
    public event AdAction RestoreInappsSuccessfullEvent
    {
        add { _adHandlerRestoreInappsSuccessfullEvent += value; }
        remove { _adHandlerRestoreInappsSuccessfullEvent -= value; }
    }

    private AdAction _adHandlerRestoreInappsFailEvent;
    public event AdAction RestoreInappsFailEvent
    {
        add { _adHandlerRestoreInappsFailEvent += value; }
        remove { _adHandlerRestoreInappsFailEvent -= value; }
    }

    private AdAction _adHandlerInitInappsSuccessfullEvent;
    public event AdAction InitInappsSuccessfullEvent
    {
        add { _adHandlerInitInappsSuccessfullEvent += value; }
        remove { _adHandlerInitInappsSuccessfullEvent -= value; }
    }

    private AdAction _adHandlerInitInappsFailEvent;
    public event AdAction InitInappsFailEvent
    {
        add { _adHandlerInitInappsFailEvent += value; }
        remove { _adHandlerInitInappsFailEvent -= value; }
    }

    private AdAction _adHandlerPropellerFailEvent;
    public event AdAction PropellerFailEvent
    {
        add { _adHandlerPropellerFailEvent += value; }
        remove { _adHandlerPropellerFailEvent -= value; }
    }

    private AdAction _adHandlerPropellerEndGUIEvent;
    public event AdAction PropellerEndGUIEvent
    {
        add { _adHandlerPropellerEndGUIEvent += value; }
        remove { _adHandlerPropellerEndGUIEvent -= value; }
    }

    private AdAction _adHandlerPropellerStartMatchEvent;
    public event AdAction PropellerStartMatchEvent
    {
        add { _adHandlerPropellerStartMatchEvent += value; }
        remove { _adHandlerPropellerStartMatchEvent -= value; }
    }

    private AdActionInt _adHandlerPropellerUpdateChallengeCountEvent;
    public event AdActionInt PropellerUpdateChallengeCountEvent
    {
        add { _adHandlerPropellerUpdateChallengeCountEvent += value; }
        remove { _adHandlerPropellerUpdateChallengeCountEvent -= value; }
    }

    /// <summary>
    /// Carries the points passed to OnVideoWatchedSuccess.
    /// </summary>
    private AdActionInt _adHandlerVideoWatchedWithSuccessEvent;
    public event AdActionInt VideoWatchedWithSuccessEvent
    {
        add { _adHandlerVideoWatchedWithSuccessEvent += value; }
        remove { _adHandlerVideoWatchedWithSuccessEvent -= value; }
    }

    private AdAction _adHandlerFailWhileWathchingVideoEvent;
    public event AdAction FailWhileWathchingVideoEvent
    {
        add { _adHandlerFailWhileWathchingVideoEvent += value; }
        remove { _adHandlerFailWhileWathchingVideoEvent -= value; }
    }

    private AdAction _adHandlerVideoWatchingCaneceledEvent;
    public event AdAction VideoWatchingCaneceledEvent
    {
        add { _adHandlerVideoWatchingCaneceledEvent += value; }
        remove { _adHandlerVideoWatchingCaneceledEvent -= value; }
    }

    private AdAction _adHandlerFailWhileShowingOfferWallEvent;
    public event AdAction FailWhileShowingOfferWallEvent
    {
        add { _adHandlerFailWhileShowingOfferWallEvent += value; }
        remove { _adHandlerFailWhileShowingOfferWallEvent -= value; }
    }

    private AdActionInt _adHandlerEarnPointsByOfferWallEvent;
    public event AdActionInt EarnPointsByOfferWallEvent
    {
        add { _adHandlerEarnPointsByOfferWallEvent += value; }
        remove { _adHandlerEarnPointsByOfferWallEvent -= value; }
    }

    private AdActionString _adHandlerThumbnailReadyAtFilePathEvent;
    public event AdActionString ThumbnailReadyAtFilePathEvent
    {
        add { _adHandlerThumbnailReadyAtFilePathEvent += value; }
        remove { _adHandlerThumbnailReadyAtFilePathEvent -= value; }
    }


    private AdAction _adHandlerThumbnailLoadErrorEvent;
    public event AdAction ThumbnailLoadErrorEvent
    {
        add { _adHandlerThumbnailLoadErrorEvent += value; }
        remove { _adHandlerThumbnailLoadErrorEvent -= value; }
    }

    private AdAction<Texture2D> _adHandlerThumbnailLoadSuccessEvent;
    public event AdAction<Texture2D> ThumbnailLoadSuccessEvent
    {
        add { _adHandlerThumbnailLoadSuccessEvent += value; }
        remove { _adHandlerThumbnailLoadSuccessEvent -= value; }
    }

    private AdAction _adHandlerStartRecordingVideoEvent;
    public event AdAction StartRecordingVideoEvent
    {
        add { _adHandlerStartRecordingVideoEvent += value; }
        remove { _adHandlerStartRecordingVideoEvent -= value; }
    }

    private AdAction _adHandlerStopRecordingVideoEvent;
    public event AdAction StopRecordingVideoEvent
    {
        add { _adHandlerStopRecordingVideoEvent += value; }
        remove { _adHandlerStopRecordingVideoEvent -= value; }
    }

    private AdActionInt _adHandlerUploadVideoDidStartEvent;
    public event AdActionInt UploadVideoDidStartEvent
    {
        add { _adHandlerUploadVideoDidStartEvent += value; }
        remove { _adHandlerUploadVideoDidStartEvent -= value; }
    }

    /// <summary>
    /// Carries the video id and the progress value passed to OnUploadVideoDidProgress.
    /// </summary>
    private AdAction<int, float> _adHandlerUploadVideoDidProgressEvent;
    public event AdAction<int, float> UploadVideoDidProgressEvent
    {
        add { _adHandlerUploadVideoDidProgressEvent += value; }
        remove { _adHandlerUploadVideoDidProgressEvent -= value; }
    }

    private AdActionInt _adHandlerUploadVideoDidCompleteEvent;
    public event AdActionInt UploadVideoDidCompleteEvent
    {
        add { _adHandlerUploadVideoDidCompleteEvent += value; }
        remove { _adHandlerUploadVideoDidCompleteEvent -= value; }
    }

    private AdAction _adHandlerVideoManagerWasClosedEvent;
    public event AdAction VideoManagerWasClosedEvent
    {
        add { _adHandlerVideoManagerWasClosedEvent += value; }
        remove { _adHandlerVideoManagerWasClosedEvent -= value; }
    }

    private AdAction _adHandlerLaunchAfterNotificationEvent;
    public event AdAction LaunchAfterNotificationEvent
    {
        add { _adHandlerLaunchAfterNotificationEvent += value; }
        remove { _adHandlerLaunchAfterNotificationEvent -= value; }
    }

    private AdAction _adHandlerRefreshConfigSuccessEvent;
    public event AdAction RefreshConfigSuccessEvent
    {
        add { _adHandlerRefreshConfigSuccessEvent += value; }
        remove { _adHandlerRefreshConfigSuccessEvent -= value; }
    }

    private AdAction _adHandlerRefreshConfigFailEvent;
    public event AdAction RefreshConfigFailEvent
    {
        add { _adHandlerRefreshConfigFailEvent += value; }
        remove { _adHandlerRefreshConfigFailEvent -= value; }
    }

    #endregion

    /// <summary>
    /// Each concrete manager must supply these platform calls. The shared ad logic below reaches
    /// the platform only through TryShowAd and TryShowMoreGames.
    /// </summary>
    public abstract void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope);
    public abstract void ShowLeaderboards(LeaderboardTimeScope timeScope);
    public abstract bool IsAchievementReached(string achievementId);
    public abstract void ReportAchievement(string achievementId, float percent);
    public abstract void ResetAchievements();
    public abstract void ShowAchievements();
    public abstract void ReportScore(int score, string leaderboardId);
    public abstract void GetWorldRank(string leaderboard);
    // A platform without the service answers these plainly: no player, nothing bought, no mail,
    // no price, not signed in, no Propeller.
    public virtual string GetGameCenterPlayerName() { return ""; }
    public abstract void InitInapps(string[] keys);
    public abstract void BuyInapp(string key);
    public virtual bool IsInappBought(string key) { return false; }
    public abstract void DisplayAppInStore(string appId);
    public abstract void RestoreInapps();
    public abstract void ShowPopup(string title, string message, string[] buttons);
    public abstract void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete);
    public abstract void ShowUpdatePopup();
    public virtual bool ShowMailComposer(string toAddress, string subject, string text, bool isHTML = true) { return false; }
    public virtual bool ShowMailComposerWithAttachment(string filePathToAttachment, string attachmentMimeType,
        string attachmentFilename, string toAddress, string subject, string body, bool isHTML = true) { return false; }

    /// <summary>
    /// The default leaves priceSymbol empty and returns an empty price, whatever the key or format
    /// flag.
    /// </summary>
    public virtual string GetInappPrice(string key,bool getFormattedPrice,out string priceSymbol) { priceSymbol = ""; return ""; }

    /// <summary>
    /// Returns app link depending on current OS and AppId(must be defined in initApp)
    /// If there is incorrect AppId (-1) then returns activeLink (from avocarrot promotion)
    /// </summary>
    /// <returns>App link depending on current OS</returns>
    public abstract string GetAppLink();
    public virtual bool IsSocialGamingSignedIn() { return false; }

    public virtual bool LaunchPropeller() { return false; }
    public virtual bool LaunchPropellerAferMatch(int score) { return false; }
    public virtual void GetChallengeCounts() { }

    /// <summary>
    /// Returns whether the platform accepted the ad. ShowDoubleAd turns false into OnAdFail,
    /// ShowBanner moves failBannerCounter on, and ShowBannerWithVariant only logs it.
    /// </summary>
    protected abstract bool TryShowAd(Ad ad);
    /// <summary>
    /// A false return, or a null sequence entry, sends ShowMoreGames to the in-house list in
    /// moreGames.
    /// </summary>
    protected abstract bool TryShowMoreGames(Ad ad);

    /// <summary>
    /// A platform without ad providers of its own shows no ads: every ad of a sequence fails.
    /// </summary>
    protected virtual void InitAdProviders()
    {
        // Called after every config load. Creating the map only when it is null keeps providers
        // that an override has already registered.
        if (adsProviders == null)
            adsProviders = new Dictionary<string, IAdsProvider>();
    }
    /// <summary>
    /// Called once per Initialize, before any config is read.
    /// </summary>
    protected virtual void InitUtilityProviders() { }

    #region Interface realization

    /// <summary>
    /// Reads the local config, then the remote one at its xmlUrl (at most once in
    /// xmlUpdateIntervalHours), which is saved and merged over the local one; where that fails the
    /// local config is read again with the last good remote one. The manager is ready once a config
    /// is read.
    /// </summary>
    public virtual void Initialize()
    {
        // Fresh maps on every call mean parameters from an earlier initialisation are not carried
        // over.
        localParameters = new Dictionary<string, string>();
        remoteParameters = new Dictionary<string, PMXmlValue>();
        SetAdShowedFalse();
        InitUtilityProviders();
        // The flag is set before the config read, so there is a window in which isInitialized is
        // true while isXMLReaded is still false. In that window ad calls only log.
        isInitialized = true;
        // The local read must come first, because the next line takes xmlUrl from localXML.
        // Without an "xmlUrl" key there, the indexer throws KeyNotFoundException.
        TryGetLoaclXml();
        xmlUrl = (string) localXML["xmlUrl"].value;
        // The callback gets true when the remote read succeeds. Either branch reloads the local
        // config: the success branch directly, and the failure branch through ConfigXmlReadFail.
        StartCoroutine(PluginHelper.ReadXml(xmlUrl, readedNow =>
        {
            if (readedNow)
                TryGetLoaclXml();
            else
                ConfigXmlReadFail(xmlUrl);
            // This runs after either branch, so PluginManagerIsReadyEvent fires on success and on
            // failure alike, and listeners cannot tell the two apart from it.
            PluginHelper.DLog("Plugin manager is ready");
            OnPluginManagerIsReady();
        }, xmlUpdateIntervalHours));
    }

    public void IsInitialized()
    {
    }

    public void IsXMLReaded()
    {
    }

    /// <summary>
    /// Shows ad on PluginManager side here:
    /// Game controls all fades and brakes and faults of code. 
    /// Game should provide information about side of app rated or not, world rank or not
    /// </summary>
    /// <param name="rateIsAppAvaileable">If set to <c>true</c> rate is app aveleble.</param>
    public void ShowAdIfPossible(bool rateIsAppAvaileable)
    {
        // Position within the current cycle. Example: with doubleAdsOn false, a failCounter of 50
        // gives 0, and a failCounter of 1 gives 1.
        int adsCount;
        if (doubleAdsOn)
            adsCount = failCounter % 100;
        else
            adsCount = failCounter % 50;

        // Seconds since the last ad. Compared against delayBetweenAds below and logged with the
        // counters.
        float diff = Time.realtimeSinceStartup - lastTimeOfShowingAd;

        PluginHelper.DLog("diff = " + diff);
        PluginHelper.DLog("delayBetweenAds = " + delayBetweenAds);
        PluginHelper.DLog("adsCount = " + adsCount);
        PluginHelper.DLog("failCounter = " + failCounter);

        // Before both flags hold, the method only logs; no ad, AdFail or EndOfAd event follows.
        if (isInitialized && isXMLReaded)
        {
            // During a load the sequence named by the top config is used. An empty stack keeps the
            // current adSequence, and a null stack falls back to the name in localXML. Either name
            // must be a key of adSequences, or the indexer throws.
            if (xmlConfigs != null)
            {
                if (xmlConfigs.Count > 0)
                    adSequence = adSequences[(string) xmlConfigs.Peek()["adSequence"].value];
            }
            else
                adSequence = adSequences[(string) localXML["adSequence"].value];

            // Because && binds tighter than ||, the Ad(adsCount + 1) test belongs only to the 100
            // case. When adsCount is 0 the branch is taken whatever Ad(1) returns, and a null
            // entry falls to the fallback chain below.
            if ((diff >= delayBetweenAds || lastTimeOfShowingAd == 0f) &&
                (0 == adsCount || (100 == adsCount && doubleAdsOn) && (adSequence.Ad(adsCount + 1) != null)))
            {
                // Sequence positions start at 1, so cycle position 0 reads entry 1.
                Ad actualAd = adSequence.Ad(adsCount + 1);
                if (null != actualAd)
                {
                    // Caps before incrementing, so the counter never goes past 50, or past 100
                    // with doubleAdsOn. Example: 0 becomes 1, 49 becomes 50, and 73 also becomes
                    // 50.
                    failCounter = PluginHelper.Min(failCounter, (doubleAdsOn) ? 99 : 49) + 1;

                    // A rating offer is skipped when the game says rating is unavailable. The loop
                    // walks on through the sequence for at most one cycle, moving failCounter past
                    // each rating entry, and stops at the first other provider or at the end of
                    // the sequence.
                    if (AdProviders.RateIffAvailable == actualAd.provider && !rateIsAppAvaileable)
                    {
                        for (int i = 0; i < (doubleAdsOn ? 100 : 50); i++)
                        {
                            // Reads the entry after the one just taken, because failCounter was
                            // already moved on above. Example: failCounter 1 with a rating entry
                            // at 2 and another provider at 3 moves failCounter to 2, and entry 3
                            // is shown.
                            actualAd = adSequence.Ad(failCounter + 1);
                            //if ad == null, our offers are over
                            if (actualAd == null)
                            {
                                //show add by default provider
                                actualAd = (failCounter < (doubleAdsOn ? 100 : 50))
                                    ? new Ad("Admob", "11", false)
                                    : new Ad("StartApp", "76", false);
                                break;
                            }
                            //if ad is not RateIffAvailable offer - show Ad
                            if (AdProviders.RateIffAvailable != actualAd.provider) break;

                            // Only rating entries advance the counter here. The ad the loop
                            // settles on is shown with failCounter left one short of its position.
                            failCounter++;
                        }
                    }
                }
                else if (rateIsAppAvaileable && doubleAdsSequence != null)
                {
                    // With no sequence entry, rating available and a double sequence loaded, the
                    // first double entry is shown. The return skips the log and the second
                    // ShowDoubleAd call below.
                    ShowDoubleAd(doubleAdsSequence.Ad(1));
                    actualAd = null;
                    return;
                }
                else if (rateIsAppAvaileable)
                {
                    // A rating offer built with variant "-1" when the sequence has nothing here
                    // but rating is available.
                    actualAd = new Ad("RateIffAvailable", "-1", false);
                }
                else if (failCounter < (doubleAdsOn ? 100 : 50))
                {
                    // A fixed fallback ad while the counter is below the cycle length, and a
                    // second fixed one from the cycle length on.
                    actualAd = new Ad("Admob", "11", false);
                }
                else
                {
                    actualAd = new Ad("StartApp", "76", false);
                }

                PluginHelper.DLog("Ad Will be [" + actualAd.provider + "," + actualAd.variant + "]");
                // Every branch that reaches this line shows exactly one ad. ShowDoubleAd raises
                // OnAdShow before it tries the ad.
                ShowDoubleAd(actualAd);
            }
            else
            {
                // Too soon after the last ad reports a failure with the gap in the message.
                // Otherwise an ad still marked as shown is cleared and EndOfAd fires, so a waiting
                // caller can go on. If neither holds, the call ends with no event.
                if (diff < delayBetweenAds)
                    OnAdFail("only " + diff + "after last ad");
                else if (AdShowed())
                {
                    PluginHelper.DLog("SetAdShowedFalse");
                    SetAdShowedFalse();
                    EndOfAd();
                }
            }
        }
        else
        {
            // Only logs. Callers waiting for EndOfAdEvent or AdFailEvent get neither from this
            // path.
            PluginHelper.DLog("AD FAILING:");
            PluginHelper.DLog("Plugin is initialized: " + isInitialized);
            PluginHelper.DLog("XML is readed (or from local or from server)" + isXMLReaded);
            }
    }

    /// <summary>
    /// Builds the ad straight from the variant and the alwaysShow flag. It skips the delay, the
    /// cycle counter and both readiness flags that ShowAdIfPossible checks.
    /// </summary>
    public void ShowAdWithVariant(string adVariant, bool alwaysShow)
    {
        Ad ad = new Ad(adVariant, roll: alwaysShow);
        ShowDoubleAd(ad);
    }

    public void ShowMoreGames()
    {
        PluginHelper.DLog("Plugin manager show more games");
        if (isInitialized && isXMLReaded && null != moreGamesSequence)
        {
            // Entry 1 until one more-games ad has been accepted, entry 2 after that.
            Ad actualAd = moreGamesSequence.Ad(moreGamesShowed ? 2 : 1);
            // The && short-circuits, so TryShowMoreGames is never called with a null entry.
            if (null != actualAd && TryShowMoreGames(actualAd))
            {
                PluginHelper.DLog("more games ad is shown");
                moreGamesShowed = true;
                OnAdShow();
            }
            else if (moreGames.Count > 0)
            {
                // Reached when the sequence gave nothing or the provider refused it, and at least
                // one in-house game is known.
                PluginHelper.DLog("more games inhouse games are shown");
                // This is the in-house list fallback. Touches are disabled only on device; the
                // editor keeps its input.
                // Its close ends the more games as a provider's does, and gives the touches back.
                MoreGamesUI moreGamesUI = new GameObject("MoreGamesUI").AddComponent<MoreGamesUI>();
                moreGamesUI.MoreGamesData = moreGames;
                moreGamesUI.EndOfMoreGamesEvent += EndOfMoreGames;
                if (!Application.isEditor)
                {
                    OnDisableAllTouches();
                    moreGamesUI.EndOfMoreGamesEvent += OnEnableAllTouches;
                }
                OnAdShow();
            }
            else
            {
                PluginHelper.DLog("more games fail - no ad, no games");
                // With neither a provider ad nor in-house games, the more-games request ends at
                // once through OnAdHide.
                OnAdHide();
            }
        }
        else
        {
            // Not ready, or no more-games sequence loaded: the method only logs and raises no
            // event.
            PluginHelper.DLog("more games can not be shown now");
            PluginHelper.DLog("Plugin is initialized: " + isInitialized);
            PluginHelper.DLog("XML is readed (or from local or from server)" + isXMLReaded);
        }
    }

    public virtual void ShowBanner(BannerParameters bannerParameters)
    {
        if (isInitialized && isXMLReaded && bannerSequence != null)
        {
            // Example: failBannerCounter 0 reads entry 1 and 1 reads entry 2. From 2 on the fixed
            // banner variant is used and the sequence is no longer consulted.
            Ad actualAd = failBannerCounter < 2
                ? bannerSequence.Ad(failBannerCounter + 1)
                : new Ad("StartAppBanner");

            if (actualAd != null)
            {
                PluginHelper.DLog("Banner Ad provider = " + actualAd.provider + "; Variant = " + actualAd.variant);
                // A shown banner leaves failBannerCounter unchanged, so the next ShowBanner asks
                // for the same entry again.
                if (TryShowAd(actualAd))
                {
                    PluginHelper.DLog("Banner [" + actualAd.provider + "] is shown");
                    bannerIsVisible = true;
                }
                else
                {
                    PluginHelper.DLog("Banner [" + actualAd.provider + "] is not shown");
                    // The counter stops at the sequence size. Example: with Size() of 3 it climbs
                    // to 2 after two failures, and the fixed banner takes over from then on.
                    if (failBannerCounter < bannerSequence.Size())
                        failBannerCounter++;
            }
        }
    }
        else
        {
            // Not ready, or no banner sequence loaded: only logs.
            PluginHelper.DLog("Banner can not be shown now");
            PluginHelper.DLog("Plugin is initialized: " + isInitialized);
            PluginHelper.DLog("XML is readed (or from local or from server)" + isXMLReaded);
        }
    }

    public virtual void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
    {
        // Skips the readiness flags and failBannerCounter. Any exception while building or showing
        // the ad is caught and logged as a warning naming the variant.
        try
        {
            Ad actualAd = new Ad(bannerVariant);
            if (actualAd != null)
            {
                PluginHelper.DLog("Banner Ad provider = " + actualAd.provider + "; Variant = " + actualAd.variant);
                if (TryShowAd(actualAd))
                {
                    PluginHelper.DLog("Banner [" + actualAd.provider + "] is shown");
                    bannerIsVisible = true;
                }
                else
                    PluginHelper.DLog("Banner [" + actualAd.provider + "] is not shown");
            }
        }
        catch (Exception)
        {
            // The caught exception itself is not logged, only the variant that was asked for.
            Debug.LogWarning("Cannot find banner with variant " + bannerVariant);
        }
    }

    public virtual void HideBanner() { }

    public virtual void ShowInteractiveAdWithVariant(string variant)
    {
        // no HideInteractiveAdWithVariant() method - for this use HideInteractiveAd().
        if (string.IsNullOrEmpty(variant) || AdProviders.Empty == variant)
            return;

        // Empty, null and AdProviders.Empty variants have already returned above.
        PluginHelper.DLog("Interactive ad variant = " + variant);

        // The first show after a start or a hide builds a new manager parented to this transform.
        if (!isInteractiveAdActive)
        {
            interactiveAdsManager = new InteractiveAdsManager();
            interactiveAdsManager.Initialize(transform);
            isInteractiveAdActive = true;
        }

        // A later show while the manager is active reuses the same manager with the new variant.
        Ad interactiveAd = new Ad(variant);
        interactiveAdsManager.ShowInteractive(interactiveAd);
    }

    public virtual void HideInteractiveAd()
    {
        // Hiding while inactive does nothing. After a hide the old manager is kept, but the next
        // show replaces it.
        if (isInteractiveAdActive)
        {
            interactiveAdsManager.HideInteractive();
            isInteractiveAdActive = false;
        }
    }

    public virtual void BlockAllAds()
    {
        // Only the flag changes. No ad already on screen is touched by this call.
        blockAllAds = true;
        PluginHelper.DLog("Ads are blocked.");
    }

    public virtual void UnlockAllAds()
    {
        blockAllAds = false;
        PluginHelper.DLog("Ads are unblocked.");
    }

    public virtual void GetLeaderboardBestScore(string leaderboardId, LeaderboardTimeScope timeScope)
    {

    }

    /// <summary>
    /// Displaies the app in store.
    /// </summary>
    /// <param name="appId">App identifier.</param>
    /// <param name="banner">Banner name == avocarrot missionName</param>
    public virtual void DisplayAppInStore(string appId, string banner)
    {

    }

    public virtual void RefreshConfig()
    {
        PluginHelper.DLog("Trying to refresh config from PluginManager");
        // Returns before any reading unless Initialize has run, and no refresh event fires in that
        // case.
        if (!isInitialized)
        {
            PluginHelper.DLog("Trying to refresh config failed because plugin is not initialized");
            return;
        }
        // The local config is reloaded first so that xmlUrl reflects the latest local config
        // before the remote read.
        TryGetLoaclXml();
        xmlUrl = (string) localXML["xmlUrl"].value;
        PluginHelper.DLog("Current xmlUrl for refresh is " + xmlUrl);
        // Unlike Initialize, no update interval is passed. Success runs OnRefreshConfigSuccess,
        // which reloads the local config before raising the event.
        StartCoroutine(PluginHelper.ReadXml(xmlUrl, readedNow =>
        {
            if (readedNow)
            {
                PluginHelper.DLog("Xml readed successfully");
                OnRefreshConfigSuccess();
            }
            else
            {
                PluginHelper.DLog("Xml readed fail");
                OnRefreshConfigFail();
            }
        }));
    }

    public virtual void RefreshConfig(string configUrl)
    {
        PluginHelper.DLog("Trying to refresh config from PluginManager to configUrl=" + configUrl + " successfully");
        PluginHelper.DLog("Current xmlUrl for refresh is " + configUrl);
        // Reads the given URL without checking isInitialized and without changing xmlUrl, so a
        // later parameterless refresh goes back to the configured address.
        StartCoroutine(PluginHelper.ReadXml(configUrl, readedNow =>
        {
            if (readedNow)
            {
                PluginHelper.DLog("RefreshConfig readed successfully");
                OnRefreshConfigSuccess();
            }
            else
            {
                PluginHelper.DLog("Xml readed fail");
                OnRefreshConfigFail();
            }

        }));
    }

    public virtual void UnlockInapp(string key) { }
    public virtual void DisableInappUnlocking(string key) { }

    /// <summary>
    /// Show video manager UI amd video player
    /// </summary>
    public virtual void ShowVideoManager() { Debug.Log("PlatformPluginManager: no video manager to show"); }

    /// <summary>
    /// StartRecording
    /// </summary>
    public virtual void StartRecordingVideo() { Debug.Log("PlatformPluginManager: no video recorder to start"); }

    public virtual void StopRecordingVideo() { Debug.Log("PlatformPluginManager: no video recorder to stop"); }


    /// <summary>
    /// Play last recorded video
    /// </summary>
    public virtual void PlayLastRecordingVideo() { Debug.Log("PlatformPluginManager: no recorded video to play"); }
    public virtual void PauseRecordingVideo() { Debug.Log("PlatformPluginManager: no video recorder to pause"); }
    public virtual void ResumeRecordingVideo() { Debug.Log("PlatformPluginManager: no video recorder to resume"); }

    /// <summary>
    /// Take the thumbnail. Without a video recorder there is none: the answer is the load error.
    /// </summary>
    public virtual void TakeThumbnail()
    {
        // The error event is raised inside this call, so a listener runs before TakeThumbnail
        // returns.
        Debug.Log("PlatformPluginManager: no video recorder to take a thumbnail");
        OnThumbnailLoadError();
    }

	/// <summary>
	/// Loads the thumbnail from file.
	/// </summary>
	/// <param name="fileName">File name.</param>
	public virtual void LoadThumbnailFromFile(string fileName)
	{
		// Like TakeThumbnail, the error event fires synchronously, whatever fileName holds.
		Debug.Log("PlatformPluginManager: no video recorder to load the thumbnail " + fileName);
		OnThumbnailLoadError();
	}

	/// <summary>
	/// Video SharingModal
	/// </summary>
	public virtual void VideoSharingModal() { Debug.Log("PlatformPluginManager: no recorded video to share"); }

	/// <summary>
	/// A lot of metadata modifiers
	/// </summary>
	/// <param name="metadataKey">Metadata key.</param>
	/// <param name="metadataValue">Metadata value.</param>
	public virtual void SetVideoManagerMetadata(VideoManagerMetadata metadataKey, string metadataValue) { }
	public virtual void SetDisableCoreDevicesForVideoRecording(bool disabled) { }
	public virtual void SetLowMemoryDeviceForVideoRecording(bool state) { }

    /// <summary>
    /// Checks that apps are installed.
    /// </summary>
    /// <param name="appIds">App identifiers.</param>
    public virtual void CheckThatAppsAreInstalled(string[] appIds) { }

    /// <summary>
    /// Shows the video.
    /// </summary>
    /// <param name="variant">Variant.</param>
    /// <summary>
    /// The free points show the video of the variant; without them there is no video to show.
    /// </summary>
    public virtual void ShowVideoForCoin(string variant, bool onlyManualCaching)
    {
        // Without free points the failure event fires at once, inside the call, and nothing is
        // cached or shown.
        if (freePoints == null)
        {
            PluginHelper.DLog("No video ads for " + variant);
            OnFailWhileWathchingVideo();
            return;
        }
        freePoints.ShowVideoForCoin(variant, onlyManualCaching);
    }

    /// <summary>
    /// Caches video for variant
    /// </summary>
    /// <param name="variant">Variant of video player</param>
    public virtual void CacheVideo(string variant) { }

    /// <summary>
    /// Shows the offer wall.
    /// </summary>
    /// <param name="variant">Variant.</param>
    public virtual void ShowOfferWall(string variant) { }

    /// <summary>
    /// Logs an analytics event with parameters.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <param name="parameters">Event parameters.</param>
    public virtual void LogEvent(string eventName, Dictionary<string, string> parameters) { }

    #endregion

    #region SelfCalling events

    protected void OnCheckAppsInstalled(string[] appIds)
    {
        if (_adHandlerCheckAppsInstalledEvent != null)
        {
            _adHandlerCheckAppsInstalledEvent(appIds);
        }
    }

    protected void OnBackFromBackground()
    {
        if (_adHandlerBackFromBackgroundEvent != null)
        {
            _adHandlerBackFromBackgroundEvent();
        }
    }

    protected void OnPluginManagerMakePause()
    {
        if (_adHandlerPluginManagerMakePauseEvent != null)
        {
            _adHandlerPluginManagerMakePauseEvent();
        }
    }

    /// <summary>
    /// Raised by Initialize once the remote read callback runs, on success and on failure alike.
    /// </summary>
    protected void OnPluginManagerIsReady()
    {
        if (_adHandlerPluginManagerIsReadyEvent != null)
        {
            _adHandlerPluginManagerIsReadyEvent();
        }
    }

    protected void UnlockInapps()
    {
    }

    protected void OnThumbnailReadyAtFilePath(string filePath)
    {
        if (_adHandlerThumbnailReadyAtFilePathEvent != null)
        {
            _adHandlerThumbnailReadyAtFilePathEvent(filePath);
        }
    }

    protected void OnThumbnailLoadError()
    {
        if (_adHandlerThumbnailLoadErrorEvent != null)
        {
            _adHandlerThumbnailLoadErrorEvent();
        }
    }

    protected void OnThumbnailLoadSuccess(Texture2D tex)
    {
        if (_adHandlerThumbnailLoadSuccessEvent != null)
        {
            _adHandlerThumbnailLoadSuccessEvent(tex);
        }
    }

    protected void OnStopRecordingVideo()
    {
        if (_adHandlerStopRecordingVideoEvent != null)
        {
            _adHandlerStopRecordingVideoEvent();
        }
    }

    protected void OnStartRecordingVideo()
    {
        if (_adHandlerStartRecordingVideoEvent != null)
        {
            _adHandlerStartRecordingVideoEvent();
        }
    }

    protected void OnUploadVideoDidStart(int videoId)
    {
        if (_adHandlerUploadVideoDidStartEvent != null)
        {
            _adHandlerUploadVideoDidStartEvent(videoId);
        }
    }

    protected void OnUploadVideoDidProgress(int videoId, float progress)
    {
        if (_adHandlerUploadVideoDidProgressEvent != null)
        {
            _adHandlerUploadVideoDidProgressEvent(videoId, progress);
        }
    }

    protected void OnUploadVideoDidComplete(int videoId)
    {
        if (_adHandlerUploadVideoDidCompleteEvent != null)
        {
            _adHandlerUploadVideoDidCompleteEvent(videoId);
        }
    }

    protected void OnVideoManagerWasClosed()
    {
        if (_adHandlerVideoManagerWasClosedEvent != null)
        {
            _adHandlerVideoManagerWasClosedEvent();
        }
    }

    protected void OnVideoWatchedSuccess(int points)
    {
        if (_adHandlerVideoWatchedWithSuccessEvent != null)
        {
            _adHandlerVideoWatchedWithSuccessEvent(points);
        }
    }

    /// <summary>
    /// Private, unlike most of these raisers, so only this class can raise the cancel event.
    /// </summary>
    private void OnVideoWatchingCaneceled()
    {
        if (_adHandlerVideoWatchingCaneceledEvent != null)
        {
            _adHandlerVideoWatchingCaneceledEvent();
        }
    }

    protected void OnFailWhileWathchingVideo()
    {
        if (_adHandlerFailWhileWathchingVideoEvent != null)
        {
            _adHandlerFailWhileWathchingVideoEvent();
        }
    }

    protected void OnFailWhileShowingOfferWall()
    {
        if (_adHandlerFailWhileShowingOfferWallEvent != null)
        {
            _adHandlerFailWhileShowingOfferWallEvent();
        }
    }

    protected void OnEarnPointsByOfferWall(int points)
    {
        if (_adHandlerEarnPointsByOfferWallEvent != null)
        {
            _adHandlerEarnPointsByOfferWallEvent(points);
        }
    }

    protected void OnDisableAllTouches()
    {
        if (_adHandlerDisableAllTouchesEvent != null)
        {
            _adHandlerDisableAllTouchesEvent();
        }
    }

    protected void OnEnableAllTouches()
    {
        if (_adHandlerEnableAllTouchesEvent != null)
        {
            _adHandlerEnableAllTouchesEvent();
        }
    }

    /// <summary>
    /// Two-argument overload: raises the event that also carries the leaderboard, not
    /// GetWorldRankSucesfullEvent.
    /// </summary>
    protected void OnGetWorldRankSucesfull(string score, string leaderboard)
    {
        if (_adHandlerGetWorldRankWithLeaderboardKeyEvent != null)
        {
            _adHandlerGetWorldRankWithLeaderboardKeyEvent(score, leaderboard);
        }
    }

    protected void OnGetBestRankSuccess(string score, string leaderboard)
    {
        if (_adHandlerGetBestRankWithLeaderboardEvent != null)
        {
            _adHandlerGetBestRankWithLeaderboardEvent(score, leaderboard);
        }
    }

    /// <summary>
    /// One-argument overload: raises only the event without the leaderboard.
    /// </summary>
    protected void OnGetWorldRankSucesfull(string score)
    {
        if (_adHandlerGetWorldRankSucesfullEvent != null)
        {
            _adHandlerGetWorldRankSucesfullEvent(score);
        }
    }

    protected void OnGetWorldRankFail()
    {
        if (_adHandlerGetWorldRankFailEvent != null)
        {
            _adHandlerGetWorldRankFailEvent();
        }
    }

    protected void OnGetBestRankSuccess(string score)
    {
        if (_adHandlerGetBestRankSuccessEvent != null)
        {
            _adHandlerGetBestRankSuccessEvent(score);
        }
    }

    protected void OnGetBestRankFail()
    {
        if (_adHandlerGetBestRankFailEvent != null)
        {
            _adHandlerGetBestRankFailEvent();
        }
    }

    protected void OnPurchaseSucesfull(string key)
    {
        if (_adHandlerPurchaseSucesfullEvent != null)
        {
            _adHandlerPurchaseSucesfullEvent(key);
        }
    }

    protected void OnPurchaseFail(string key)
    {
        if (_adHandlerPurchaseFailEvent != null)
        {
            _adHandlerPurchaseFailEvent(key);
        }
    }

    protected void OnRestoreInappsSuccesssfull()
    {
        if (_adHandlerRestoreInappsSuccessfullEvent != null)
        {
            _adHandlerRestoreInappsSuccessfullEvent();
        }
    }

    protected void OnRestoreInappsFail()
    {
        if (_adHandlerRestoreInappsFailEvent != null)
        {
            _adHandlerRestoreInappsFailEvent();
        }
    }

    protected void OnInitInappsSuccessfull()
    {
        if (_adHandlerInitInappsSuccessfullEvent != null)
        {
            _adHandlerInitInappsSuccessfullEvent();
        }
    }

    protected void OnInitInappsFail()
    {
        if (_adHandlerInitInappsFailEvent != null)
        {
            _adHandlerInitInappsFailEvent();
        }
    }

    /// <summary>
    /// Public, as the other store raisers are, so code outside the class can raise these events.
    /// </summary>
    public void OnStoreIsOpen(string appid)
    {
        if (_adHandlerStoreIsOpenEvent != null)
        {
            _adHandlerStoreIsOpenEvent(appid);
        }
    }

    public void OnStoreFailToOpen(string appid)
    {
        if (_adHandlerStoreFailToOpenEvent != null)
        {
            _adHandlerStoreFailToOpenEvent(appid);
        }
    }

    public void OnStoreWasClosed(string appid)
    {
        if (_adHandlerStoreWasClosedEvent != null)
        {
            _adHandlerStoreWasClosedEvent(appid);
        }
    }

    protected void OnPropellerFail()
    {
        if (_adHandlerPropellerFailEvent != null)
        {
            _adHandlerPropellerFailEvent();
        }
    }

    protected void OnPropellerEndGUI()
    {
        if (_adHandlerPropellerEndGUIEvent != null)
        {
            _adHandlerPropellerEndGUIEvent();
        }
    }

    protected void OnPropellerStartMatch()
    {
        if (_adHandlerPropellerStartMatchEvent != null)
        {
            _adHandlerPropellerStartMatchEvent();
        }
    }

    protected void OnPropellerUpdateChallengeCount(int count)
    {
        if (_adHandlerPropellerUpdateChallengeCountEvent != null)
        {
            _adHandlerPropellerUpdateChallengeCountEvent(count);
        }
    }

    public void OnUpdatePopupFinnished()
    {
        if (_adHandlerUpdatePopupFinnishedEvent != null)
        {
            _adHandlerUpdatePopupFinnishedEvent();
        }
    }

    public void OnPopupClick(string button)
    {
        if (_adHandlerPopupButtonClickEvent != null)
        {
            _adHandlerPopupButtonClickEvent(button);
        }
    }

    public void OnPopupCancelled()
    {
        if (_adHandlerPopupCancelledEvent != null)
        {
            _adHandlerPopupCancelledEvent();
        }
    }

    public void OnPomptFinished(string text)
    {
        if (_adHandlerPromptWithOneFieldFinishedEvent != null)
        {
            _adHandlerPromptWithOneFieldFinishedEvent(text);
        }
    }

    public void OnPomptFinished(string text1, string text2)
    {
        if (_adHandlerPromptWithTwoFieldFinishedEvent != null)
        {
            _adHandlerPromptWithTwoFieldFinishedEvent(text1, text2);
        }
    }

    public void OnPomptCancelled()
    {
        if (_adHandlerPromptCancelledEvent != null)
        {
            _adHandlerPromptCancelledEvent();
        }
    }

    protected void EndOfAd()
    {
        PluginHelper.DLog("EndOfAd");
        // Logs how many handlers are attached, reading zero when the delegate is null, before
        // raising the event.
        PluginHelper.DLog(
            " _adHandlerEndOfAdEvent:[" + (_adHandlerEndOfAdEvent == null ? 0 : _adHandlerEndOfAdEvent.GetInvocationList().Length) + "]");
        if (_adHandlerEndOfAdEvent != null)
        {
            _adHandlerEndOfAdEvent();
        }
    }

    protected void AdFail()
    {
        PluginHelper.DLog("AdFail");
        // Same handler count logging as EndOfAd, for AdFailEvent.
        PluginHelper.DLog(
            "_adHandlerAdFailEvent:[" + (_adHandlerAdFailEvent == null ? 0 : _adHandlerAdFailEvent.GetInvocationList().Length) + "]");
        if (_adHandlerAdFailEvent != null)
        {
            _adHandlerAdFailEvent();
        }
    }

    /// <summary>
    /// Also attached as the close handler of the in-house more-games list, so both endings reach
    /// OnAdHide the same way.
    /// </summary>
    protected void EndOfMoreGames()
    {
        PluginHelper.DLog("EndOfMoreGames OnAdHide()");
        OnAdHide();
    }

    /// <summary>
    /// Shows double ad. Yeah, weird name PreconditionAd
    /// Used in ads and banners now.
    /// </summary>
    /// <param name="actualAd">Actual ad.</param>
    protected void ShowDoubleAd(Ad actualAd)
    {
        // OnAdShow is raised before the attempt, so a failed attempt produces a show notice
        // followed by OnAdFail.
        PluginHelper.DLog("ShowDoubleAd (adprovaider:" + actualAd.provider + ") OnAdShow()");
        OnAdShow();
        PluginHelper.DLog("ShowDoubleAd " + actualAd.provider + "|" + actualAd.variant);
        if (!TryShowAd(actualAd))
        {
            OnAdFail("there is no ad");
        }
    }

    #endregion

    #region NotificationsCitchen

    public void OnLaunchAfterNotification()
    {
        if (_adHandlerLaunchAfterNotificationEvent != null)
        {
            _adHandlerLaunchAfterNotificationEvent();
        }
    }

    /// <summary>
    /// Clears the previous local notifications.
    /// </summary>
    protected void ClearLocalNotifications()
    {
        // Called before every reload of notifications, on resume and on quit, so earlier ones do
        // not pile up.
        PluginHelper.Clear();
    }

    // Set local notifications.
    protected void SetLocalNotifications(List<PMLocalNotification> notifications)
    {
        // An empty list schedules nothing. Each entry becomes one iOS local notification with its
        // date, text, action and sound copied over.
        for (int i = 0; i < notifications.Count; i++)
        {
            UnityEngine.iOS.LocalNotification localNotification = new UnityEngine.iOS.LocalNotification();
            localNotification.fireDate = notifications[i].date;
            localNotification.alertBody = notifications[i].text;
            localNotification.alertAction = notifications[i].action;
            localNotification.soundName = notifications[i].soundName;
            // Every notification sets the icon badge to the same value, 1, rather than counting.
            localNotification.applicationIconBadgeNumber = 1;
            UnityEngine.iOS.NotificationServices.ScheduleLocalNotification(localNotification);
        }
    }

    // This notification will be sent if there is no notification from server or quick survey.
    private void LoadDefaultNotification()
    {
        // Three fixed notifications with time-of-day arguments 6:30:00, 18:00:00 and 12:30:00,
        // each handed to PluginHelper.Set. OnApplicationQuit schedules these after clearing the
        // ones from the config.
        var notification = new PMLocalNotification(
            "message",
            "That's enough rest! Get back in the game!");
        notification.date = PluginHelper.NextTimeOfDay(6, 30, 0);
        PluginHelper.Set(notification);

        notification = new PMLocalNotification(
            "message",
            "That's enough rest! Get back in the game!");
        notification.date = PluginHelper.NextTimeOfDay(18, 0, 0);
        PluginHelper.Set(notification);

        notification = new PMLocalNotification(
            "sale",
            "Limited Time Special Offer! Get the full version for a discounted price!");
        notification.date = PluginHelper.NextTimeOfDay(12, 30, 0);
        PluginHelper.Set(notification);

        // Called once after the batch, as LoadNotificationsFromServer also does.
        PluginHelper.SetFinish(null);
    }

    // This notification will be sent with a delay determined on the server.
    private void LoadNotificationsFromServer()
    {
        // The list is rebuilt on each resume. It needs localXML to hold a "notification" map, or
        // the indexer below throws.
        localNotifications = new List<PMLocalNotification>();
        // The "notification" entry is expected to hold, for each base key, its type plus sibling
        // keys with the suffixes _message, _year, _month, _day, _hour, _minute and _second; the
        // base keys are those with a _message sibling.
        var notificationObject = (Dictionary<string, PMXmlValue>)localXML["notification"].value;
        // Example: a base key "n1" with "n1_message" gives type from "n1", text from "n1_message"
        // and the date from "n1_year" through "n1_second". The key "n1_message" itself is skipped,
        // because "n1_message_message" does not exist.
        foreach (string key in notificationObject.Keys)
        {
            if (!notificationObject.ContainsKey(key + "_message"))
                continue;
            PMLocalNotification notification = new PMLocalNotification(
                (string)notificationObject[key].value,
                (string)notificationObject[key + "_message"].value);
            // Each part goes through Convert.ToInt32. A missing suffix key throws
            // KeyNotFoundException, and an impossible date throws from the DateTime constructor,
            // so one bad entry stops the whole reload.
            notification.date = new DateTime(
                Convert.ToInt32(notificationObject[key + "_year"].value),
                Convert.ToInt32(notificationObject[key + "_month"].value),
                Convert.ToInt32(notificationObject[key + "_day"].value),
                Convert.ToInt32(notificationObject[key + "_hour"].value),
                Convert.ToInt32(notificationObject[key + "_minute"].value),
                Convert.ToInt32(notificationObject[key + "_second"].value));
            localNotifications.Add(notification);
        }
        // The whole list is handed over at once, then the batch is finished with SetFinish(null).
        PluginHelper.Set(localNotifications);
        PluginHelper.SetFinish(null);
    }

    protected void CheckLaunchAfterNotification()
    {
        // Local then remote. Both checks run, so one launch can raise LaunchAfterNotificationEvent
        // twice.
        CheckLaunchAfterLocalNotification();
        CheckLaunchAfterRemoteNotification();
    }

    protected void CheckLaunchAfterLocalNotification()
    {
        List<string> notificationData = PluginHelper.GetObjectDataFromIOSLocalNotifications();

        // Only a result with exactly two items counts as a launch from a notification. Both items
        // are logged before the event fires.
        if (notificationData.Count == 2)
        {
            PluginHelper.DLog("LaunchAfterLocalNotification " + notificationData[0] + "|" + notificationData[1]);
            OnLaunchAfterNotification();
        }
    }

    protected void CheckLaunchAfterRemoteNotification()
    {
        // Same two-item rule as the local check.
        List<string> notificationData = PluginHelper.GetObjectDataFromIOSRemoteNotifications();
        if (notificationData.Count == 2)
        {
            PluginHelper.DLog("LaunchAfterRemoteNotification" + notificationData[0] + "|" + notificationData[1]);
            OnLaunchAfterNotification();
        }
    }

    protected void OnRefreshConfigSuccess()
    {
        // The refreshed remote config is merged over the local one at once.
        TryGetLoaclXml();
        // The reload runs before the event, so handlers already see the merged config.
        if (_adHandlerRefreshConfigSuccessEvent != null)
        {
            _adHandlerRefreshConfigSuccessEvent();
        }
    }

    protected void OnRefreshConfigFail()
    {
        if (_adHandlerRefreshConfigFailEvent != null)
        {
            _adHandlerRefreshConfigFailEvent();
        }
    }

    #endregion

    #region Override monobehaviour

    /// <summary>
    /// If value of pause is true game is ready to call pause. So pause RecordingVideo.
    /// Else is coming back from the game and launch RecordingVideo again if it was paused.
    /// </summary>
    /// <param name="pause">If <c>true</c> pause.</param>
    public virtual void OnApplicationPause(bool pause)
    {
        // Pausing only raises the pause event. Resuming first checks the daily visit for free
        // points, then handles notifications unless a purchase is in progress.
        if (pause)
        {
            OnPluginManagerMakePause();
        }
        else
        {
            /*FreePoints*/
            if (freePoints != null)
            {
                // Runs on every resume, even during a purchase.
                freePoints.CheckTodayVisit();
            }
            UnityEngine.Debug.Log("pause - " + pause + "; buyingInAppInProgress - " + buyingInAppInProgress);
            // Order matters: the launch checks read notification data before
            // ClearLocalNotifications runs, then the config's notifications are loaded again.
            if (!buyingInAppInProgress)
            {
                //Checking notifications.
                CheckLaunchAfterNotification();
                ClearLocalNotifications();
                LoadNotificationsFromServer();
            }
        }

        // Raised on both pause and resume, after the branch above, despite its name.
        OnBackFromBackground();
    }

    private void OnApplicationQuit()
    {
        PluginHelper.DLog("Application has closed");
        // Saved capped one below the cycle length. Example: a failCounter of 50 with doubleAdsOn
        // false is saved as 49.
        Save("adsCount", PluginHelper.Min(failCounter, (doubleAdsOn) ? 99 : 49));
        ClearLocalNotifications();
        // At quit the fixed default notifications replace whatever the config scheduled.
        LoadDefaultNotification();
        PluginHelper.DLog("Application is about to close");
        XmlWriter xmlWriter = null;
        try
        {
            var settings = new XmlWriterSettings();
            // With CloseOutput set, closing the writer in finally also closes the file it created.
            settings.CloseOutput = true;

            // Written under WriteablePath, while every read in this class parses data.xml under
            // ReadablePath.
            xmlWriter = XmlWriter.Create(PluginHelper.WriteablePath + "/data.xml", settings);
            xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
            xmlWriter.WriteStartElement("rootnode");
            // The root carries actualVersion as its "version" attribute. A null actualVersion
            // writes no attribute value.
            xmlWriter.WriteAttributeString("version", actualVersion);
            // if default value in use, serialize default value if nessessary 
            if (localParameters.Count > 0)
            {
                foreach (string key in localParameters.Keys)
                {
                    PluginHelper.DLog("Default:" + key + "|" + localParameters[key]);
                    // Each key becomes an element name, so a key that is not a valid XML name
                    // throws, and that exception is caught below.
                    xmlWriter.WriteElementString(key, localParameters[key]);
                }
            }

            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
        }
        catch (Exception ex)
        {
            // A write failure is only logged, and quitting goes on.
            PluginHelper.DLog("Error while writing file");
            PluginHelper.DLog(ex.Message);
        }
        finally
        {
            if (null != xmlWriter)
            {
                // Null when XmlWriter.Create itself threw, in which case there is nothing to
                // close.
                xmlWriter.Close();
            }
        }
    }
    #endregion

    #region comonMethods

    private void InitSequences()
    {
        // The map is rebuilt on every load, so sequence names from an earlier config disappear.
        adSequences = new Dictionary<string, AdSequenceReader>();

        if (localXML.ContainsKey("adSequence"))
        {
            PluginHelper.DLog("Init default adSequence: " + localXML["adSequence"].value);
            adSequence = new AdSequenceReader((string)localXML["adSequence"].value);
            // Keyed by the sequence string, which is the name ShowAdIfPossible later looks up.
            adSequences.Add((string)localXML["adSequence"].value, adSequence);
        }
        else
        {
            PluginHelper.DLog("No default key \"adSequence\".");
        }

        if (localXML.ContainsKey("adSequenceString"))
        {
            PluginHelper.DLog("Init active adSequence: " + localXML["adSequenceString"].value);
            // Dictionary.Add throws ArgumentException if this string equals the default adSequence
            // string already added above.
            adSequences.Add((string)localXML["adSequenceString"].value,
                new AdSequenceReader((string)localXML["adSequenceString"].value));
        }


        // These readers are only replaced when their keys exist. A config without them keeps the
        // earlier readers.
        if (localXML.ContainsKey("saveAdsSequence"))
        {
            saveAdsSequence = new AdSequenceReader((string)localXML["saveAdsSequence"].value);
            PluginHelper.DLog("SaveAdsSequnceString " + saveAdsSequence.ToString());
        }


        if (localXML.ContainsKey("doubleAdsSequence"))
        {
            PluginHelper.DLog("Init double ads sequence: " + localXML["doubleAdsSequence"].value);
            doubleAdsSequence = new AdSequenceReader((string)localXML["doubleAdsSequence"].value);
        }


        if (localXML.ContainsKey("saveBannersSequence"))
        {
            saveBannersSequence = new AdSequenceReader((string)localXML["saveBannersSequence"].value);
            PluginHelper.DLog("SaveBannersSequence " + saveBannersSequence.ToString());
        }

        // Rebuilt in the same way as adSequences. The same duplicate rule applies when both banner
        // strings are equal.
        bannerSequences = new Dictionary<string, AdSequenceReader>();

        if (localXML.ContainsKey("bannerSequence"))
        {
            PluginHelper.DLog("Init default bannerSequence: " + localXML["bannerSequence"].value);
            bannerSequence = new AdSequenceReader((string)localXML["bannerSequence"].value);
            bannerSequences.Add((string)localXML["bannerSequence"].value, bannerSequence);
        }
        else
        {
            PluginHelper.DLog("No default key \"bannerSequence\".");
        }

        if (localXML.ContainsKey("bannerSequenceString"))
        {
            PluginHelper.DLog("intit bannerSequence: " + localXML["bannerSequenceString"].value);
            bannerSequences.Add((string)localXML["bannerSequenceString"].value,
                new AdSequenceReader((string)localXML["bannerSequenceString"].value));
        }
        Debug.Log("LOCAL XML = " + localXML);

        // The more-games reader is set here, so ShowMoreGames has a sequence only after a load
        // that carried this key.
        if (localXML.ContainsKey("moreGamesSequence"))
        {
            moreGamesSequence = new AdSequenceReader((string)localXML["moreGamesSequence"].value);
            PluginHelper.DLog("moreGamesSequence " + moreGamesSequence.ToString());
        }
    }

    private void InitDefaultXmlParams()
    {
        appstoreLang = "";
        androidLang = "";

        // Replaces localXML with defaults only. It builds no sequences, loads no providers and
        // leaves isXMLReaded as it was.
        localXML = new Dictionary<string, PMXmlValue>();

        localXML.Add("appId", new PMXmlValue("-1", XmlValueType.String));

        // The default xmlUrl holds an {{appId}} placeholder, stored as is.
        localXML.Add("xmlUrl",
            new PMXmlValue(
                "http://config.example/misc/{{appId}}/data.xml", XmlValueType.String)
            );

        localXML.Add("actualVersion", new PMXmlValue(PluginHelper.GetAppVersionString(), XmlValueType.String));
        localXML.Add("adSequence",
            new PMXmlValue("adm,12;sa,77;adm,13;sa,78;adm,14;sa,79;adm,15;sa,76;adm,12;sa,76;adm,13;sa,76;", XmlValueType.String));
        localXML.Add("saveAdsSequence", new PMXmlValue("adm,16;sa,80;adm,17;sa,81;adm,18;sa,82;adm,12;sa,83;", XmlValueType.String));
        localXML.Add("doubleAdsSequence", new PMXmlValue("ga,1;ga,3;ga,2;", XmlValueType.String));
        localXML.Add("saveBannersSequence", new PMXmlValue("sab,26;sab,62;sab,63", XmlValueType.String));
        localXML.Add("bannerSequence", new PMXmlValue("sab,1;adb,11;", XmlValueType.String));
        localXML.Add("moreGamesSequence", new PMXmlValue("adin,79;sa,79;", XmlValueType.String));
        // Stored as a float, because loads cast "delayBetweenAds" to float; a value of another
        // type makes that cast throw.
        localXML.Add("delayBetweenAds", new PMXmlValue(20f, XmlValueType.Float));
        localXML.Add("actualVersionOnAppstore", new PMXmlValue("-1", XmlValueType.String));
        localXML.Add("timeOfChangeVersion", new PMXmlValue("12.12.2000", XmlValueType.String));
        localXML.Add("updateString", new PMXmlValue("-1,ended,nothing", XmlValueType.String));
        localXML.Add("xmlUpdateIntervalHours", new PMXmlValue(1.0f, XmlValueType.Float));
        // Double ads are off by default, so the cycle is 50 positions.
        localXML.Add("doubleAdsOn", new PMXmlValue(false, XmlValueType.Boolean));
    }

    private void SaveXmlParams()
    {
        PluginHelper.DLog("Saving XML parameters");
        // Persists the same keys that InitDefaultXmlParams defines. A missing key is logged and
        // skipped instead of throwing.
        if (localXML.ContainsKey("appId"))
            Save("appId", localXML["appId"].value);
        else
            PluginHelper.DLog("localXML doesn't contain appId");
        if (localXML.ContainsKey("xmlUrl"))
            Save("xmlUrl", localXML["xmlUrl"].value);
        else
            PluginHelper.DLog("localXML doesn't contain xmlUrl");
        if (localXML.ContainsKey("actualVersion"))
            Save("actualVersion", localXML["actualVersion"].value);
        else
            PluginHelper.DLog("localXML doesn't contain actualVersion");
        if (localXML.ContainsKey("adSequence"))
            Save("adSequence", localXML["adSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain adSequence");
        if (localXML.ContainsKey("saveAdsSequence"))
            Save("saveAdsSequence", localXML["saveAdsSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain saveAdsSequence");
        if (localXML.ContainsKey("doubleAdsSequence"))
            Save("doubleAdsSequence", localXML["doubleAdsSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain doubleAdsSequence");
        if (localXML.ContainsKey("saveBannersSequence"))
            Save("saveBannersSequence", localXML["saveBannersSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain saveBannersSequence");
        if (localXML.ContainsKey("bannerSequence"))
            Save("bannerSequence", localXML["bannerSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain bannerSequence");
        if (localXML.ContainsKey("moreGamesSequence"))
            Save("moreGamesSequence", localXML["moreGamesSequence"].value);
        else
            PluginHelper.DLog("localXML doesn't contain moreGamesSequence");
        if (localXML.ContainsKey("delayBetweenAds"))
            Save("delayBetweenAds", localXML["delayBetweenAds"].value);
        else
            PluginHelper.DLog("localXML doesn't contain delayBetweenAds");
        if (localXML.ContainsKey("actualVersionOnAppstore"))
            Save("actualVersionOnAppstore", localXML["actualVersionOnAppstore"].value);
        else
            PluginHelper.DLog("localXML doesn't contain actualVersionOnAppstore");
        if (localXML.ContainsKey("timeOfChangeVersion"))
            Save("timeOfChangeVersion", localXML["timeOfChangeVersion"].value);
        else
            PluginHelper.DLog("localXML doesn't contain timeOfChangeVersion");
        if (localXML.ContainsKey("updateString"))
            Save("updateString", localXML["updateString"].value);
        else
            PluginHelper.DLog("localXML doesn't contain updateString");
        if (localXML.ContainsKey("xmlUpdateIntervalHours"))
            Save("xmlUpdateIntervalHours", localXML["xmlUpdateIntervalHours"].value);
        else
            PluginHelper.DLog("localXML doesn't contain xmlUpdateIntervalHours");
        if (localXML.ContainsKey("doubleAdsOn"))
            Save("doubleAdsOn", localXML["doubleAdsOn"].value);
        else
            PluginHelper.DLog("localXML doesn't contain doubleAdsOn");
    }

    private void InitXmlConfig(string configUrl)
    {
        // Parses the readable data.xml and interprets every top-level config whose name fits the
        // URL.
        PMXmlRoot.Parser xmlParser = new PMXmlRoot.Parser();
        string path = PluginHelper.ReadablePath + "/data.xml";
        PMXmlRoot root = (PMXmlRoot) xmlParser.parse(path);

        Dictionary<string, Dictionary<string, PMXmlValue>> configs = root.value;

        foreach (string configName in configs.Keys)
        {
            // The name is matched after removing the "<Application.identifier>#" prefix. Example:
            // with identifier "a.b", the name "a.b#free" matches any URL containing "free".
            // Several matches are interpreted one after another.
            if (configUrl.Contains(configName.Replace(Application.identifier + "#", "")))
            {
                ConfigXmlInterpretation(configs[configName]);
            }
        }
    }

    private void InitXmlConfig()
    {
        // Parses the readable data.xml and offers every top-level config to GetNewConfig.
        PMXmlRoot.Parser xmlParser = new PMXmlRoot.Parser();
        string path = PluginHelper.ReadablePath + "/data.xml";
        PMXmlRoot root = (PMXmlRoot) xmlParser.parse(path);
        Dictionary<string, Dictionary<string, PMXmlValue>> configs = root.value;
        foreach (string configName in configs.Keys)
        {
            // Each config that fits this device runs a full load of its own, so several matches
            // load several times in turn.
            GetNewConfig(configs[configName]);
        }
    }

    private void GetNewConfig(Dictionary<string, PMXmlValue> config)
    {
        string xmlName = "";
        // "platform", "os" and "isLandscape" must exist in every config that reaches them, or the
        // indexer throws.
        string plarform = config["platform"].value.ToString();

        // An "os" value not listed falls through the switch with no filtering.
        switch (config["os"].value.ToString())
        {
            case "android":
                if (Application.platform != RuntimePlatform.Android)
                    return;
                break;
            case "ios":
                if (Application.platform != RuntimePlatform.IPhonePlayer)
                    return;
                break;
            case "samsung":
                if (Application.platform != RuntimePlatform.Android || plarform != "apple" || !PluginManager.Instance().WebPay)
                    return;
                break;
            case "amazon":
                if (Application.platform != RuntimePlatform.Android || plarform != "amazon" || !PluginManager.Instance().WebPay)
                    return;
                break;
            // The "wp" case checks only the platform string, not the runtime, so on any device it
            // passes when platform is "wp", "amazon" or "apple".
            case "wp":
                if (!(plarform == "wp" || plarform == "amazon" || plarform == "apple"))
                    return;
                break;
            case "blackberry":
                if (Application.platform != RuntimePlatform.BlackBerryPlayer)
                    return;
                break;
        }

        // Orientation must match exactly. Convert.ToBoolean accepts true and false in any letter
        // case.
        if (isLandscape != Convert.ToBoolean(config["isLandscape"].value))
            return;

        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the config platform must equal the lowercased store type, for example
            // AMAZON gives "amazon".
            Config.StoreType storeType = PluginManager.Instance().StoreType;
            if (config.ContainsKey("appId"))
            {
                // When the app ids match, the config must also match the manager's "avocarrotId"
                // or its "centrixoId", whichever the config carries.
                if (PluginManager.Instance().AppId == config["appId"].value.ToString())
                {
                    if (plarform == storeType.ToString().ToLower() &&
                        ((config.ContainsKey("avocarrotId") &&
                        PluginManager.Instance().AvocarrotId == config["avocarrotId"].value.ToString()) ||
                            (config.ContainsKey("centrixoId") &&
                             PluginManager.Instance().CentrixoId == config["centrixoId"].value.ToString())))
                    {
                        xmlName = config["name"].value.ToString();
                    }
                    else
                        return;
                }
                else if (PluginManager.Instance().AppId == "-1")
                {
                    // A manager without an app id ("-1") accepts only configs that are themselves
                    // marked "-1".
                    if (plarform == storeType.ToString().ToLower() &&
                        config["appId"].value.ToString() == "-1")
                    {
                        xmlName = config["name"].value.ToString();
                    }
                    else
                        return;
                }
                else
                    return;
            }
            else if (plarform == storeType.ToString().ToLower())
            {
                // A config without "appId" needs only the store match.
                xmlName = config["name"].value.ToString();
            }
            else
                return;
        }
        else if ((Application.platform == RuntimePlatform.WP8Player) ||
                 (Application.platform == RuntimePlatform.MetroPlayerX64) ||
                 (Application.platform == RuntimePlatform.MetroPlayerX86) ||
                 (Application.platform == RuntimePlatform.MetroPlayerARM))
        {
            // On Windows runtimes only "wp" configs pass, and then only without an app id or with
            // the manager's own.
            if (plarform != "wp")
                return;

            if (!config.ContainsKey("appId") ||
                config["appId"].value.ToString() == PluginManager.Instance().AppId)
                xmlName = config["name"].value.ToString();
            else
                return;
        }
        else if (Application.platform == RuntimePlatform.BlackBerryPlayer)
        {
            // BlackBerry takes any config marked "blackberry", without an app id check.
            if (plarform != "blackberry")
                return;
            xmlName = config["name"].value.ToString();
        }
        else if ((Application.isEditor) && (plarform != "wp"))
        {
            // The editor branch comes before the iPhone one, so in the editor any non-"wp"
            // platform passes, limited only by the app id.
            if (!config.ContainsKey("appId") ||
                config["appId"].value.ToString() == PluginManager.Instance().AppId)
                xmlName = config["name"].value.ToString();
            else
                return;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone the platform must be the ios name. A manager without an app id ("-1")
            // accepts every such config.
            if (plarform != Config.Platform.ios.ToString())
                return;

            if (!config.ContainsKey("appId") ||
                config["appId"].value.ToString() == PluginManager.Instance().AppId)
                xmlName = config["name"].value.ToString();
            else if (PluginManager.Instance().AppId == "-1")
            {
                xmlName = config["name"].value.ToString();
            }
            else
                return;
        }
        else
            return;

        PluginHelper.DLog("!!!!!XML NAME = " + xmlName);
        
        // Reached only by a config that passed every filter above, with xmlName taken from its
        // "name".
        LoadXmlWithName(xmlName);
    }

    private void LoadXmlWithName(string xmlName)
    {
        PluginHelper.DLog("LoadXmlWithName");
        PMXmlRoot.Parser xmlParser = new PMXmlRoot.Parser();
        // Takes the "variants" map of the first top-level config, in the order the parsed
        // dictionary enumerates.
        Dictionary<string, PMXmlValue> variants = (Dictionary<string, PMXmlValue>)((PMXmlRoot)xmlParser.parse(PluginHelper.ReadablePath + "/data.xml")).value.Values.ToArray()[0]["variants"].value;
        PluginHelper.DLog("Interpritate: " + xmlName);

        // The entry for xmlName must hold "variant", "variantFullPath" and "variantPlublicPath",
        // spelled as here, or the indexer throws.
        string variant = ((Dictionary<string, PMXmlValue>)variants[xmlName].value)["variant"].value.ToString();
        string variantFullPath = ((Dictionary<string, PMXmlValue>)variants[xmlName].value)["variantFullPath"].value.ToString();
        string variantPublicPath = ((Dictionary<string, PMXmlValue>)variants[xmlName].value)["variantPlublicPath"].value.ToString();

        Dictionary<string, PMXmlValue> config = null;
        // An entry that is its own base variant reads the public path, and a derived one reads the
        // full path.
        string path = xmlName == variant ? variantPublicPath : variantFullPath;

        // Parsed files are cached in XmlMap by path, so each path is parsed once per PluginManager
        // instance.
        if (PluginManager.Instance().XmlMap.ContainsKey(path))
            config = PluginManager.Instance().XmlMap[path];
        else
        {
            // A missing file leaves config null, and then nothing is pushed for it below.
            if (File.Exists(PluginHelper.ReadablePath + path))
            {
                config = (Dictionary<string, PMXmlValue>)((PMXmlRoot)xmlParser.parse(PluginHelper.ReadablePath + path)).value.Values.ToArray()[0];
                PluginManager.Instance().XmlMap.Add(path,config);
            }
        }

        // Runs before LoadPublicConfig, so the interactive ads chosen here come from the variants
        // map before its language overrides.
        LoadVariants(variants);

        if (variant != xmlName)
        {
            // Example: a portrait device (isLandscape false) walks the "regular" list, then the
            // "web" list.
            string[] isLandscapeList = isLandscape.Equals(false) ? new[] { "regular", "web" } : new[] { "landscape", "weblandscape" };

            foreach (var isLandscapeValue in isLandscapeList)
            {
                if (((Dictionary<string, PMXmlValue>)variants[xmlName].value).ContainsKey(isLandscapeValue))
                {
                    // Each listed variant gets the base paths plus one copied entry. Add throws if
                    // a listed variant already holds that key, so a name listed twice fails on the
                    // second pass.
                    IList<PMXmlValue> val = Main.List(((Dictionary<string, PMXmlValue>)variants[xmlName].value)[isLandscapeValue].value);

                    // After the copy, "variant" is overwritten with the value read through
                    // Main.Value("_xmlName", ...), and "_xmlName" is then removed from the listed
                    // variant.
                    for (var i = 0; i < val.Count; i++)
                    {
                        //Variants
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value).Add("variant", new PMXmlValue(variant, XmlValueType.String));
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value).Add("variantFullPath", new PMXmlValue(variantFullPath, XmlValueType.String));
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value).Add("variantPlublicPath", new PMXmlValue(variantPublicPath, XmlValueType.String));

                        //Base
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value).Add(Main.Value("copy", variants[xmlName]), Main.Value("value", variants[xmlName]));
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value)["variant"] = new PMXmlValue(Main.Value("_xmlName",variants[xmlName]), XmlValueType.String);
                        ((Dictionary<string, PMXmlValue>)variants[val[i].value.ToString()].value).Remove("_xmlName");
                    }
                }
            }
        }

        // Overrides from the public config change the variants map in place.
        LoadPublicConfig(variants);

        // Configs stack up and Peek returns the latest, which ShowAdIfPossible relies on.
        if (xmlConfigs == null)
            xmlConfigs = new Stack<Dictionary<string, PMXmlValue>>();

        if (config != null)
            xmlConfigs.Push(config);

        // The remote config saved by the last refresh is merged over the local one.
        Dictionary<string, PMXmlValue> remoteConfig = SavedRemoteConfig(xmlName);
        if (remoteConfig != null)
            xmlConfigs.Push(remoteConfig);

        // By now the stack holds the file config, with the saved remote config above it when one
        // exists.
        AllConfigXmlsInterpretation();

        if (Application.isEditor)
        {
            Debug.Log(getEditorConfig());
        }

        // Sequences are built from localXML, after the stacked configs have been interpreted.
        InitSequences();
        // Read from the merge, since the remote config on top may not hold it.
        delayBetweenAds = (float) localXML["delayBetweenAds"].value;
        // Providers are prepared after the sequences and the delay, so nothing can try to show an
        // ad with readers missing.
        InitAdProviders();

        // Each remote parameter is saved under its own name before the fixed keys in
        // SaveXmlParams.
        if (remoteParameters.Count > 0)
        {
            foreach (string key in remoteParameters.Keys)
            {
                Save(key, remoteParameters[key].value);
            }
        }
       
        SaveXmlParams();
        // Ads can run from here on. The shown flag is cleared so no stale state carries into the
        // new config.
        isXMLReaded = true;
        SetAdShowedFalse();

        // Clearing the stack makes later ShowAdIfPossible calls read the sequence name from
        // localXML.
        xmlConfigs = null;
        appstoreLang = "";
        androidLang = "";
    }

    private void LoadVariants(Dictionary<string, PMXmlValue> config)
    {
        // Every "interactiveAd" entry is offered to InitInteractiveAd first, then the store and
        // platform entries are offered again below.
        Dictionary<string, PMXmlValue> interactiveAds = (Dictionary<string, PMXmlValue>)config["interactiveAd"].value;
        foreach (var interactiveAd in interactiveAds)
            InitInteractiveAd((string)interactiveAd.Value.value);

        Dictionary<string, PMXmlValue> avocarrotIds;
        PMXmlValue val;

        // With WebPay the "web" ids are copied first. Later blocks overwrite any key they share,
        // so the platform map copied last wins. Example: a key present under "google" and
        // "android" keeps the "android" value.
        if (PluginManager.Instance().WebPay)
        {
            avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["web"].value;

            foreach (var ac in avocarrotIds)
                ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

            val = ((Dictionary<string, PMXmlValue>) config["interactiveAd"].value)["web"];
            InitInteractiveAd((string) val.value);
        }

        // Exactly one store block runs. Any StoreType other than SAMSUGN and AMAZON reads the
        // "google" maps.
        switch (PluginManager.Instance().StoreType)
        {
            case Config.StoreType.SAMSUGN:
                avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["samsung"].value;

                foreach (var ac in avocarrotIds)
                    ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

                val = ((Dictionary<string, PMXmlValue>)config["interactiveAd"].value)["samsung"];
                InitInteractiveAd((string)val.value);
                break;
            case Config.StoreType.AMAZON:
                avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["amazon"].value;

                foreach (var ac in avocarrotIds)
                    ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

                val = ((Dictionary<string, PMXmlValue>)config["interactiveAd"].value)["amazon"];
                InitInteractiveAd((string)val.value);
                break;
            default:
                avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["google"].value;

                foreach (var ac in avocarrotIds)
                    ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

                val = ((Dictionary<string, PMXmlValue>)config["interactiveAd"].value)["google"];
                InitInteractiveAd((string)val.value);
                break;
        }

        // The editor takes the iOS maps, and every other runtime the Android ones. A missing
        // sub-key throws KeyNotFoundException.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.isEditor)
        {
            avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["ios"].value;

            foreach (var ac in avocarrotIds)
                ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

            val = ((Dictionary<string, PMXmlValue>)config["interactiveAd"].value)["ios"];
            InitInteractiveAd((string)val.value);
        }
        else
        {
            avocarrotIds = (Dictionary<string, PMXmlValue>)((Dictionary<string, PMXmlValue>)config["avocarrotId"].value)["android"].value;

            foreach (var ac in avocarrotIds)
                ((Dictionary<string, string>)PluginManager.Instance().InappStore.AvocarrotId())[ac.Key] = (string) ac.Value.value;

            val = ((Dictionary<string, PMXmlValue>) config["interactiveAd"].value)["android"];
            InitInteractiveAd((string) val.value);
        }
    }

    private void LoadPublicConfig(Dictionary<string, PMXmlValue> config)
    {
        PMXmlRoot.Parser xmlParser = new PMXmlRoot.Parser();
        // The "publicConfig" element's raw data is parsed again from a MemoryStream as an XML
        // document of its own, and its first config is used.
        PMXmlRoot root = (PMXmlRoot) xmlParser.parse(new MemoryStream(((PMXmlRoot)xmlParser.parse(PluginHelper.ReadablePath + "/data.xml")).value.Values.ToArray()[0]["publicConfig"].data));
        Dictionary<string, PMXmlValue> publicConfig = root.value.Values.ToArray()[0];
        PMXmlValue remoteValue;
        // "remote" maps language names to overrides. The key is Application.systemLanguage
        // lowercased, for example SystemLanguage.English gives "english".
        if (publicConfig.TryGetValue("remote", out remoteValue))
        {
            Dictionary<string, PMXmlValue> remoteConfig = Main.Map(remoteValue.value);
            if (remoteConfig.TryGetValue(Application.systemLanguage.ToString().ToLower(), out remoteValue))
            {
                Dictionary<string, PMXmlValue> remoteLanguageMap = Main.Map(remoteValue.value);
                foreach (var pair in remoteLanguageMap)
                {
                    // Existing keys get the new value in place. New keys are added as strings,
                    // except "copy", which is never added.
                    if (config.ContainsKey(pair.Key))
                        config[pair.Key].value = pair.Value.value;
                    else if (pair.Key != "copy")
                        config.Add(pair.Key, new PMXmlValue(pair.Value.value, XmlValueType.String));
                }
            }
        }
        else if(Debug.isDebugBuild && PluginManager.Instance().WebPay)
            Debug.LogWarning("PublicConfiguration in Data.xml doesn't contain element \"Remote\".");
        // "interactive" maps each ad slot to per-language values. The matching language replaces
        // the slot in config["interactiveAd"].
        if (publicConfig.TryGetValue("interactive", out remoteValue))
        {
            Dictionary<string, PMXmlValue> interactiveConfig = Main.Map(remoteValue.value);
            foreach (var pair in interactiveConfig)
            {
                // The entry whose key equals the value read through Main.Value("copy", ...) is
                // skipped.
                if (pair.Key == Main.Value("copy", remoteValue))
                    continue;

                Dictionary<string, PMXmlValue> interactiveLanguageMap = Main.Map(pair.Value.value);
                PMXmlValue languageValue;
                // A slot without the current language keeps its earlier value.
                if (interactiveLanguageMap.TryGetValue(Application.systemLanguage.ToString().ToLower(), out languageValue))
                {
                    ((Dictionary<string, PMXmlValue>)config["interactiveAd"].value)[pair.Key] = languageValue;
                }
            }
        }
        else if (Debug.isDebugBuild && PluginManager.Instance().WebPay)
            Debug.LogWarning("PublicConfiguration in Data.xml doesn't contain element \"Interactive\".");

        if (publicConfig.TryGetValue("moregames", out remoteValue))
        {
            Dictionary<string, PMXmlValue> moregamesConfig = Main.Map(remoteValue.value);
            // The loop walks a copy, because it writes moregamesConfig[pair.Key] while
            // enumerating, which changes the dictionary being walked.
            foreach (var pair in new List<KeyValuePair<string, PMXmlValue>>(moregamesConfig))
            {
                Dictionary<string, PMXmlValue> assetMap = Main.Map(pair.Value.value);
                // Each game entry is replaced by the "asset" of the current store type.
                // "moregamesStoreType" is instead copied into config as a plain value.
                if (pair.Key != "moregamesStoreType")
                {
                    moregamesConfig[pair.Key] = Main.Map(assetMap[PluginManager.Instance().StoreType.ToString().ToLower()])["asset"];
                    continue;
                }

                // Example: with StoreType AMAZON, the "amazon" entry of "moregamesStoreType"
                // becomes config["moregamesStoreType"].
                if (config.ContainsKey(pair.Key))
                    config[pair.Key].value = assetMap[PluginManager.Instance().StoreType.ToString().ToLower()].value;
                else
                    config.Add(pair.Key, new PMXmlValue(assetMap[PluginManager.Instance().StoreType.ToString().ToLower()].value, XmlValueType.String));
            }
            // Add throws if config already holds "moregames", so the public config must be applied
            // only once to a given variants map.
            config.Add("moregames", new PMXmlValue(moregamesConfig));
        }
        else if (Debug.isDebugBuild && PluginManager.Instance().WebPay)
            Debug.LogWarning("PublicConfiguration in Data.xml doesn't contain element \"MoreGames\".");
    }

    private void ConfigXmlInterpretation(Dictionary<string, PMXmlValue> config)
    {
        // Single-config load used by InitXmlConfig(configUrl). Unlike LoadXmlWithName, it stacks
        // no saved remote config.
        PluginHelper.DLog("Interpritate: " + Main.Value("xmlName", config));

        if (xmlConfigs == null)
            xmlConfigs = new Stack<Dictionary<string, PMXmlValue>>();

        // The stack is created when null, so a config pushed earlier in the same load stays
        // beneath this one.
        xmlConfigs.Push(config);

        AllConfigXmlsInterpretation();

        InitSequences();
        // The delay is taken from the top config, so that config must hold "delayBetweenAds" as a
        // float.
        delayBetweenAds = (float) xmlConfigs.Peek()["delayBetweenAds"].value;
        InitAdProviders();

        if (remoteParameters.Count > 0)
        {
            foreach (string key in remoteParameters.Keys)
            {
                Save(key, remoteParameters[key].value);
            }
        }

        SaveXmlParams();
        isXMLReaded = true;
        SetAdShowedFalse();

        // The same reset as LoadXmlWithName: the stack is cleared, and so are the language
        // strings.
        xmlConfigs = null;
        appstoreLang = "";
        androidLang = "";
    }

    private void TryGetLoaclXml()
    {
        // A readable data.xml runs the full config chain; otherwise only the built-in defaults are
        // set.
        if (File.Exists(PluginHelper.ReadablePath + "/data.xml"))
        {
            InitXmlConfig();
        }
        else
        {
            // Defaults alone leave isXMLReaded as it was, so ads stay off until a later load
            // succeeds.
            InitDefaultXmlParams();
            PluginHelper.DLog("File doesn't exists");
        }
    }

    private void ConfigXmlReadFail(string xmlUrl)
    {
        // A failed remote read falls back to the local config, which is reloaded.
        PluginHelper.DLog("Error while reading xml! " + xmlUrl);
        TryGetLoaclXml();
    }

    #endregion

    private void InitInteractiveAd(string interactiveAd)
    {
        // Strings containing "|" are treated as pipe-separated alternatives, and one is picked
        // uniformly. Random.Range with ints excludes the upper bound, so every index is valid.
        // Example: "a|b|c" picks index 0, 1 or 2.
        if (interactiveAd.Contains("|"))
        {
            var strings = interactiveAd.Split('|');
            interactiveAd = strings[UnityEngine.Random.Range(0, strings.Length)];
        }

        // && binds tighter than ||, so on iPhone a manager is created only for a non-Empty choice,
        // and on Android for any choice. Each creation replaces interactiveAdsManager without
        // touching isInteractiveAdActive.
        if (interactiveAd != AdProviders.Empty && Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.Android)
            interactiveAdsManager = new InteractiveAdsManager();
    }
}
