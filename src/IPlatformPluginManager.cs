using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Overloads share the name PMAction; C# tells them apart by the number of type parameters.
/// </summary>
public delegate void PMAction();
public delegate void PMAction<T>(T t);
public delegate void PMAction<T, K>(T t, K k);
public delegate void PMActionInt(int value);
public delegate void PMActionString(string value);
public delegate void PMActionStrings(string[] value);

/// <summary>
/// Most void methods report their outcome only through the matching events below, so attach
/// handlers before the call or a result can be missed.
/// </summary>
public interface IPlatformPluginManager
{
    // Events
    //----------------------------------------------------------------
    event AdActionStrings CheckAppsInstalledEvent;
    // fired when the view with ad started to display, eg. user starts interaction there
    event AdAction DisableAllTouchesEvent;
    // fired when the view with ad closed, eg. when user after date interaction so return back to the game
    event AdAction EnableAllTouchesEvent;

    //when the view ad closed, eg. when user after date interaction so return back to the game
    event AdAction EndOfAdEvent;

    event AdAction AdFailEvent;

    event AdActionDoubleString GetWorldRankWithLeaderboardKeyEvent;
    event AdActionDoubleString GetBestRankWithLeaderboardEvent;

    event AdActionString GetWorldRankSucesfullEvent;
    event AdAction GetWorldRankFailEvent;

    event AdActionString GetBestRankSuccessEvent;
    event AdAction GetBestRankFailEvent;

    event AdAction BackFromBackgroundEvent;
    event AdAction PluginManagerMakePauseEvent;
    event AdAction PluginManagerIsReadyEvent;

    // In-app events
    //------------------------------------------------------------
    event AdActionString StoreFailToOpenEvent;
    event AdActionString StoreIsOpenEvent;
    event AdActionString StoreWasClosedEvent;
    event AdActionString PurchaseSucesfullEvent;
    event AdActionString PurchaseFailEvent;
    event AdAction RestoreInappsSuccessfullEvent;
    event AdAction RestoreInappsFailEvent;
    event AdAction InitInappsSuccessfullEvent;
    event AdAction InitInappsFailEvent;

    // popup
    event AdActionString PopupButtonClickEvent;
    event AdAction PopupCancelledEvent;

    event AdActionString			      PromptWithOneFieldFinishedEvent;
	event AdActionDoubleString		      PromptWithTwoFieldFinishedEvent;
    event AdAction                        PromptCancelledEvent;

    event AdAction						UpdatePopupFinnishedEvent;

    // Propeller
    event AdAction						PropellerFailEvent;
    event AdAction						PropellerEndGUIEvent;
    event AdAction						PropellerStartMatchEvent;
    event AdActionInt					PropellerUpdateChallengeCountEvent;

    // VideoAds
    // when user successfully watched the video
    event AdActionInt					VideoWatchedWithSuccessEvent;
    event AdAction						FailWhileWathchingVideoEvent;
    event AdAction						VideoWatchingCaneceledEvent;

    // OfferWall
    event AdAction						FailWhileShowingOfferWallEvent;
    event AdActionInt					EarnPointsByOfferWallEvent;

    event AdActionString				ThumbnailReadyAtFilePathEvent;
    event AdAction						ThumbnailLoadErrorEvent;
    event AdAction<Texture2D>			ThumbnailLoadSuccessEvent;

    event AdAction						StartRecordingVideoEvent;
    event AdAction						StopRecordingVideoEvent;
    event AdActionInt					UploadVideoDidStartEvent;
    event AdAction<int,float>			UploadVideoDidProgressEvent;
    event AdActionInt					UploadVideoDidCompleteEvent;
    event AdAction						VideoManagerWasClosedEvent;
    event AdAction						LaunchAfterNotificationEvent;

    event AdAction						RefreshConfigSuccessEvent;
    event AdAction						RefreshConfigFailEvent;

    // Parameters
    //-------------------------------------------

    Dictionary<string, PMXmlValue> RemoteParameters { get; }
    /// <summary>
    /// Both dictionaries throw KeyNotFoundException from the indexer on a missing key, so use
    /// TryGetValue for optional parameters.
    /// </summary>
    Dictionary<string, string> LocalParameters { get; }

    /// <summary>
    /// Check this as well as PluginManagerIsReadyEvent, since a handler attached late never sees an
    /// event that already fired.
    /// </summary>
    bool IsPluginManagerReady { get; }

    // Methods
    //-------------------------------

    bool IsOptimizationOn();

    void Initialize();
    void IsInitialized();

    void ShowAdIfPossible(bool rateIsAppAvaileable);
    void ShowAdWithVariant(string adVariant, bool alwaysShow);

    void ShowBanner(BannerParameters bannerParameters);
    void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters);
    void HideBanner();
    bool ShowInteractiveAd();
    void ShowInteractiveAdWithVariant(string variant);
    void HideInteractiveAd();

    void BlockAllAds();
    void UnlockAllAds();

    //--------------------------------
    //-------- mobile game analytic
    //--------------------------------
    void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope);
    void ShowLeaderboards(LeaderboardTimeScope timeScope);

    bool IsAchievementReached(string achievementId);
    void ReportAchievement(string achevemenetId, float percent);
    void ResetAchievements();
    void ShowAchievements();

    /// <summary>
    /// Score comes first here, while GetLeaderboardBestScore takes the leaderboard id first.
    /// </summary>
    void ReportScore(int score, string leaderboardId);
    void GetWorldRank(string leaderboard);
    void GetLeaderboardBestScore(string leaderboardId, LeaderboardTimeScope timeScope);

    string GetGameCenterPlayerName();

    //------------------------------------------
    //------ In-app
    //------------------------------------------

    void InitInapps(string[] keys);
    /// <summary>
    /// The purchase result arrives through PurchaseSucesfullEvent or PurchaseFailEvent, not a
    /// return value.
    /// </summary>
    void BuyInapp(string key);
    bool IsInappBought(string key);
    bool InappBoughtForRealMoney(string key);
    bool IsInappLock(string key);

    void RestoreInapps();

    void DisplayAppInStore(string appId);
    void DisplayAppInStore(string appId, string banner);
    void ShowMoreGames();

    void ShowPopup(string title, string message, string[] buttons);
    void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete);
    void ShowUpdatePopup();

    // open inside app mail client
    bool ShowMailComposer(string toAddress, string subject, string text, bool isHTML);
    bool ShowMailComposerWithAttachment(string filePathToAttachment, string attachmentMimeType, string attachmentFilename, string toAddress, string subject, string body, bool isHTML);

    /// <summary>
    /// priceSymbol is an out parameter, so every implementation must assign it on each return path,
    /// including for an unknown key.
    /// </summary>
    string GetInappPrice(string key, bool getFormattedPrice,out string priceSymbol);

    string GetAppLink();

    bool ShowValvitixPrompt(bool now);
    bool ShowValvitixPrompt(string variant, bool now);

    // --------------------------------------
    // Propeller Spider integration
    //--------------------------------------
    bool LaunchPropeller();
    bool LaunchPropellerAferMatch(int score);
    void GetChallengeCounts();
    void RefreshConfig();
    /// <summary>
    /// Both overloads return nothing; completion is signalled by RefreshConfigSuccessEvent or
    /// RefreshConfigFailEvent.
    /// </summary>
    void RefreshConfig(string configUrl);

    // in review utils
    bool IsInReview();
    void UnlockInapp(string key);
    void DisableInappUnlocking(string key);

    // --------------------------------------
    // Video manager
    //--------------------------------------
    void ShowVideoManager();
    void StartRecordingVideo();
    void StopRecordingVideo();
    void PlayLastRecordingVideo();
    void TakeThumbnail();
    /// <summary>
    /// A successful load delivers the Texture2D through ThumbnailLoadSuccessEvent; failure raises
    /// ThumbnailLoadErrorEvent.
    /// </summary>
    void LoadThumbnailFromFile(string fileName);
    void VideoSharingModal();

    /// <summary>
    /// Pair with ResumeRecordingVideo; IsRecordingVideoPaused and IsDuringRecordingVideo report the
    /// current state.
    /// </summary>
    void PauseRecordingVideo();

    void ResumeRecordingVideo();
    bool IsRecordingVideoPaused();
    bool IsDuringRecordingVideo();

    void SetVideoManagerMetadata(VideoManagerMetadata metadataKey, string metadataValue);

    bool IsRecordingSupported();
    bool IsVideoManagerSupported();

    void SetDisableCoreDevicesForVideoRecording(bool disabled);
    void SetLowMemoryDeviceForVideoRecording(bool state);


    //--------------------------------------
    // Helpers
    //--------------------------------------

    void CheckThatAppsAreInstalled(string[] appIds);
    /// <summary>
    /// Returns its answer directly; CheckThatAppsAreInstalled answers for several ids through
    /// CheckAppsInstalledEvent instead.
    /// </summary>
    bool AppIsInstalled(string appId);

    bool IsAnyVideoAdAvaileable(string variant);
    /// <summary>
    /// Outcome arrives through VideoWatchedWithSuccessEvent, FailWhileWathchingVideoEvent or
    /// VideoWatchingCaneceledEvent.
    /// </summary>
    void ShowVideoForCoin(string variant, bool onlyManualCaching);
    void CacheVideo(string variant);

    /// <summary>
    /// Earned points arrive through EarnPointsByOfferWallEvent; failure through
    /// FailWhileShowingOfferWallEvent.
    /// </summary>
    void ShowOfferWall(string variant);

    void LogEvent(string eventName, Dictionary<string, string> parameters);

    bool IsOpenGL2Enabled();

    PMDeviceType GetDeviceType();
    string GetDeviceTypeString();
}
