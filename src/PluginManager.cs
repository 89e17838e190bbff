/*
 * Gives the game one static entry point to a platform layer for ads, banners, in-app purchases,
 * leaderboards, achievements, popups, video recording and remote config, and turns that layer's
 * callbacks back into static events. StartPluginManager must run first: it stores the singleton
 * instance, gets the platform object from PluginFactory, hooks the platform's events to the On...
 * dispatchers and then calls Initialize. Most public static methods check the instance and hand
 * off to a private instance method that forwards to platformPluginManager. Calls made before
 * startup therefore do nothing, return false or return an empty price. Answers flow the other way:
 * platform event, On... dispatcher, static event, game listener. A key-store section keeps ints,
 * doubles, run history and leaderboard maxima in PlayerPrefs under dotted keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class PluginManager : MonoBehaviour {
	//=========================================================================
	// DELEGATES
	//=========================================================================
	public static event PMAction PluginManagerIsReadyEvent;
	public static event PMAction BackFromBackgroundEvent;
	public static event AdAction PluginManagerMakePauseEvent;
	public static event PMActionStrings CheckAppsInstalledEvent;

	public static event PMAction EndOfAdEvent;
	public static event PMAction AdFailEvent;

	public static event PMActionInt VideoWatchedWithSuccessEvent;
	public static event PMAction FailWhileWathchingVideoEvent;
	public static event PMAction VideoWatchingCaneceledEvent;
	public static event PMAction FailWhileShowingOfferWallEvent;
	public static event PMActionInt EarnPointsByOfferWallEvent;

	public static event PMAction DisableAllTouchesEvent;
	public static event PMAction EnableAllTouchesEvent;

	/// <summary>
	/// These two carry a score and a leaderboard id together, unlike the single-string rank events
	/// further down. The two-argument overloads of OnGetWorldRankSucesfull and OnGetBestRankSuccess
	/// fire them.
	/// </summary>
	public static event PMAction<string, string> GetWorldRankWithLeaderboardKeyEvent;
	public static event PMAction<string, string> GetBestRankWithLeaderboardEvent;

	public static event PMActionString GetWorldRankSucesfullEvent;
	public static event PMAction GetWorldRankFailEvent;

	public static event PMActionString GetBestRankSuccessEvent;
	public static event PMAction GetBestRankFailEvent;

	public static event PMActionString PurchaseInappSucesfullEvent;
	public static event PMActionString PurchaseInappFailEvent;
	public static event PMAction RestoreInappsSuccessfullEvent;
	public static event PMAction RestoreInappsFailEvent;
	public static event PMAction InitInappsSuccessfullEvent;
	public static event PMAction InitInappsFailEvent;

	public static event PMAction StoreFailToOpenEvent;
	public static event PMActionString StoreIsOpenEvent;
	public static event PMActionString StoreWasClosedEvent;

	public static event AdActionString PopupButtonClickEvent;
	public static event AdAction PopupCancelledEvent;

	public static event AdActionString PromptWithOneFieldFinishedEvent;
	public static event AdActionDoubleString PromptWithTwoFieldFinishedEvent;
	public static event AdAction PromptCancelledEvent;

	public static event PMAction PropellerFailEvent;
	public static event PMAction PropellerEndGUIEvent;
	public static event PMAction PropellerStartMatchEvent;
	public static event PMActionInt PropellerUpdateChallengeCountEvent;

	public static event PMAction<string> ThumbnailReadyAtFilePathEvent;
	public static event PMAction ThumbnailLoadErrorEvent;
	public static event PMAction<Texture2D> ThumbnailLoadSuccessEvent;

	public static event PMAction StartRecordingVideoEvent;
	public static event PMAction StopRecordingVideoEvent;

	/// <summary>
	/// Protected, so only this class and types derived from it can subscribe to the upload and
	/// video-manager-closed notifications.
	/// </summary>
	protected static event PMActionInt UploadVideoDidStartEvent;
	protected static event PMAction<int, float> UploadVideoDidProgressEvent;
	protected static event PMActionInt UploadVideoDidCompleteEvent;
	protected static event PMAction VideoManagerWasClosedEvent;

	public static event PMAction LaunchAfterNotificationEvent;
	public static event PMAction RefreshConfigSuccessEvent;
	public static event PMAction RefreshConfigFailEvent;

	//=========================================================================
	// EVENT DISPATCHING
	//=========================================================================
	protected static void OnPluginManagerIsReady() {
		// Listeners of the C# event are called first. The same readiness is then raised as a typed
		// event through EventManager, so code subscribed to either channel hears it.
		if (PluginManager.PluginManagerIsReadyEvent != null) PluginManager.PluginManagerIsReadyEvent();
		EventManager.Raise<PluginManagerIsReadyEvent>();
	}

	protected static void OnPluginManagerMakePause() {
		if (PluginManager.PluginManagerMakePauseEvent != null) PluginManager.PluginManagerMakePauseEvent();
	}

	protected static void OnBackFromBackground() {
		if (PluginManager.BackFromBackgroundEvent != null) PluginManager.BackFromBackgroundEvent();
	}

	/// <summary>
	/// The array is passed on as the same reference the platform supplied, so every listener sees
	/// the same array object.
	/// </summary>
	protected static void OnCheckAppsInstalled(string[] appIds) {
		if (PluginManager.CheckAppsInstalledEvent != null) PluginManager.CheckAppsInstalledEvent(appIds);
	}

	protected static void OnEndOfAd() {
		if (PluginManager.EndOfAdEvent != null) PluginManager.EndOfAdEvent();
	}

	protected static void OnAdFail() {
		if (PluginManager.AdFailEvent != null) PluginManager.AdFailEvent();
	}
	protected static void OnVideoWatchingCaneceled() {
		if (PluginManager.VideoWatchingCaneceledEvent != null) PluginManager.VideoWatchingCaneceledEvent();
	}
	protected static void OnVideoWatchedSuccess(int points) {
		if (PluginManager.VideoWatchedWithSuccessEvent != null) PluginManager.VideoWatchedWithSuccessEvent(points);
	}

	protected static void OnFailWhileWathchingVideo() {
		if (PluginManager.FailWhileWathchingVideoEvent != null) PluginManager.FailWhileWathchingVideoEvent();
	}

	protected static void OnFailWhileShowingOfferWall() {
		if (PluginManager.FailWhileShowingOfferWallEvent != null) PluginManager.FailWhileShowingOfferWallEvent();
	}

	protected static void OnEarnPointsByOfferWall(int points) {
		if (PluginManager.EarnPointsByOfferWallEvent != null) PluginManager.EarnPointsByOfferWallEvent(points);
	}

	protected static void OnDisableAllTouches() {
		if (PluginManager.DisableAllTouchesEvent != null) PluginManager.DisableAllTouchesEvent();
	}

	protected static void OnEnableAllTouches() {
		if (PluginManager.EnableAllTouchesEvent != null) PluginManager.EnableAllTouchesEvent();
	}

	/// <summary>
	/// Two overloads share this name and fire different events. The one with a leaderboard argument
	/// fires GetWorldRankWithLeaderboardKeyEvent; the one with only a score fires
	/// GetWorldRankSucesfullEvent. Pick the overload by which listeners must hear the result;
	/// OnGetBestRankSuccess is split the same way.
	/// </summary>
	protected static void OnGetWorldRankSucesfull(string score, string leaderboard) {
		if (PluginManager.GetWorldRankWithLeaderboardKeyEvent != null) PluginManager.GetWorldRankWithLeaderboardKeyEvent(score, leaderboard);
	}

	protected static void OnGetBestRankSuccess(string score, string leaderboard) {
		if (PluginManager.GetBestRankWithLeaderboardEvent != null) PluginManager.GetBestRankWithLeaderboardEvent(score, leaderboard);
	}

	protected static void OnGetWorldRankSucesfull(string score) {
		if (GetWorldRankSucesfullEvent != null) GetWorldRankSucesfullEvent(score);
	}

	protected static void OnGetWorldRankFail() {
		if (GetWorldRankFailEvent != null) GetWorldRankFailEvent();
	}

	protected static void OnGetBestRankSuccess(string score) {
		if (GetBestRankSuccessEvent != null) GetBestRankSuccessEvent(score);
	}
	protected static void OnGetBestRankFail() {
		if (GetBestRankFailEvent != null) GetBestRankFailEvent();
	}

	protected static void OnStoreIsOpen(string appid) {
		if (StoreIsOpenEvent != null) StoreIsOpenEvent(appid);
	}

	protected static void OnStoreFailToOpen(string appid) {
		if (StoreFailToOpenEvent != null) StoreFailToOpenEvent();
	}

	protected static void OnStoreWasClosed(string appid) {
		if (StoreWasClosedEvent != null) StoreWasClosedEvent(appid);
	}

	protected static void OnInitInappsSuccessfull() {
		if (InitInappsSuccessfullEvent != null) InitInappsSuccessfullEvent();
	}

	protected static void OnInitInappsFail() {
		if (InitInappsFailEvent != null) InitInappsFailEvent();
	}

	protected static void OnPurchaseSucesfull(string val) {
		if (PurchaseInappSucesfullEvent != null) PurchaseInappSucesfullEvent(val);
	}

	protected static void OnPurchaseFail(string val) {
		if (PurchaseInappFailEvent != null) PurchaseInappFailEvent(val);
	}

	protected static void OnRestoreInappsSuccesssfull() {
		if (RestoreInappsSuccessfullEvent != null) RestoreInappsSuccessfullEvent();
	}

	protected static void OnRestoreInappsFail() {
		if (RestoreInappsFailEvent != null) RestoreInappsFailEvent();
	}

	protected static void OnPopupClick(string button) {
		if (PopupButtonClickEvent != null) PopupButtonClickEvent(button);
	}

	protected static void OnPopupCancelled() {
		if (PopupCancelledEvent != null) PopupCancelledEvent();
	}

	protected static void OnPomptFinished(string text) {
		if (PromptWithOneFieldFinishedEvent != null) PromptWithOneFieldFinishedEvent(text);
	}

	protected static void OnPomptFinished(string text1, string text2) {
		if (PromptWithTwoFieldFinishedEvent != null) PromptWithTwoFieldFinishedEvent(text1, text2);
	}

	protected static void OnPomptCancelled() {
		if (PromptCancelledEvent != null) PromptCancelledEvent();
	}

	protected static void OnPropellerFail() {
		if (PropellerFailEvent != null) PropellerFailEvent();
	}

	protected static void OnPropellerEndGUI() {
		if (PropellerEndGUIEvent != null) PropellerEndGUIEvent();
	}

	protected static void OnPropellerStartMatch() {
		if (PropellerStartMatchEvent != null) PropellerStartMatchEvent();
	}

	protected static void OnPropellerUpdateChallengeCount(int count) {
		if (PropellerUpdateChallengeCountEvent != null) PropellerUpdateChallengeCountEvent(count);
	}

	protected static void OnThumbnailReadyAtFilePath(string filePath) {
		if (ThumbnailReadyAtFilePathEvent != null) ThumbnailReadyAtFilePathEvent(filePath);
	}

	protected static void OnThumbnailLoadError() {
		if (ThumbnailLoadErrorEvent != null) ThumbnailLoadErrorEvent();
	}

	protected static void OnThumbnailLoadSuccess(Texture2D tex) {
		if (ThumbnailLoadSuccessEvent != null) ThumbnailLoadSuccessEvent(tex);
	}

	/// <summary>
	/// The recording, upload and video-manager dispatchers are private. Only code inside this
	/// class, such as the handlers hooked up in RelayEvents, can raise these events.
	/// </summary>
	private static void OnStopRecordingVideo() {
		if (StopRecordingVideoEvent != null) StopRecordingVideoEvent();
	}

	private static void OnStartRecordingVideo() {
		if (StartRecordingVideoEvent != null) StartRecordingVideoEvent();
	}

	private static void OnUploadVideoDidStart(int videoId) {
		if (UploadVideoDidStartEvent != null) UploadVideoDidStartEvent(videoId);
	}

	private static void OnUploadVideoDidProgress(int videoId, float progress) {
		if (UploadVideoDidProgressEvent != null) UploadVideoDidProgressEvent (videoId, progress);
	}
	
	private static void OnUploadVideoDidComplete(int videoId) {
		if (UploadVideoDidCompleteEvent != null) UploadVideoDidCompleteEvent(videoId);
	}

	private static void OnVideoManagerWasClosed() {
		if (VideoManagerWasClosedEvent != null) VideoManagerWasClosedEvent();
	}

	protected static void OnLaunchAfterNotification() {
		if (LaunchAfterNotificationEvent != null) LaunchAfterNotificationEvent();
	}

	protected static void OnRefreshConfigSuccess() {
		if (RefreshConfigSuccessEvent != null) RefreshConfigSuccessEvent();
	}

	protected static void OnRefreshConfigFail() {
		if (RefreshConfigFailEvent != null) RefreshConfigFailEvent();
	}

	//=========================================================================
	//PluginManager implementation
	//=========================================================================
	private IPlatformPluginManager platformPluginManager;

	public static readonly string[] kindleDeviceTypes = null;
	
#region Singleton

	/// <summary>
	/// Set only by StartPluginManager. Every static wrapper reads it and returns without acting
	/// while it is still null.
	/// </summary>
	private static PluginManager instance;

	/// <summary>
	/// Returns null until StartPluginManager has run, so callers that use the result directly need
	/// their own null check.
	/// </summary>
	public static PluginManager Instance() {
		return PluginManager.instance;
	}

#endregion

#region App settings
	// Set in the inspector of the plugin manager object; the config blocks of data.xml are matched
	// against them.
	public bool WebPay;
	public Config.StoreType StoreType;
	public string AppId = "-1";
	public string AvocarrotId;
	public string CentrixoId;
	// Starts the names of the files the game saves, such as the level scores.
	public string FileExtenstionCode;
	/// <summary>
	/// Starts empty. Lookups go two levels deep: an outer string key selects an inner dictionary,
	/// whose string keys lead to PMXmlValue entries.
	/// </summary>
	public Dictionary<string, Dictionary<string, PMXmlValue>> XmlMap = new Dictionary<string, Dictionary<string, PMXmlValue>>();
	/// <summary>
	/// Created together with the component, so it exists before any method here runs.
	/// </summary>
	public InappStore InappStore = new InappStore();
#endregion

#region MonoBehaviour Methods

	/// <summary>
	/// Must run before any other call here; until it does, instance is null and the static wrappers
	/// do nothing.
	/// </summary>
	public static void StartPluginManager() {
		// The singleton is the object P31PluginManager.Instance returns, so all static calls act
		// on that object and not on any other PluginManager component.
		PluginManager.instance = P31PluginManager.Instance;
		// PluginFactory may return null. Initialize is guarded against that, but every private
		// forwarder below dereferences platformPluginManager unguarded, so a null here makes later
		// calls throw a NullReferenceException instead of doing nothing.
		PluginManager.instance.platformPluginManager = PluginFactory.GetInstance();
		// The readiness handler is attached before Initialize, so a ready signal raised during
		// Initialize still reaches OnPluginManagerIsReady.
		if ( PluginManager.instance.platformPluginManager != null ) PluginManager.instance.platformPluginManager.PluginManagerIsReadyEvent += OnPluginManagerIsReady;
		// RelayEvents also runs before Initialize, so callbacks fired during start-up already find
		// their dispatchers attached.
		if ( PluginManager.instance.platformPluginManager != null ) PluginManager.instance.RelayEvents();
		// Initialize runs only after the instance and its platform manager are both assigned, so
		// callbacks raised from inside it can already reach the static entry points.
		if ( PluginManager.instance.platformPluginManager != null ) PluginManager.instance.platformPluginManager.Initialize();
	}

	/// <summary>
	/// The platform's answers (the ads, the videos, the store and the popups) reach the game
	/// through the static events.
	/// </summary>
	void RelayEvents() {
		// Each line attaches one dispatcher. Most platform events end in the static event of the
		// same name. PurchaseSucesfullEvent ends in PurchaseInappSucesfullEvent, and
		// PurchaseFailEvent ends in PurchaseInappFailEvent.
		platformPluginManager.InitInappsSuccessfullEvent += OnInitInappsSuccessfull;
		platformPluginManager.InitInappsFailEvent += OnInitInappsFail;
		platformPluginManager.PurchaseSucesfullEvent += OnPurchaseSucesfull;
		platformPluginManager.PurchaseFailEvent += OnPurchaseFail;
		platformPluginManager.RestoreInappsSuccessfullEvent += OnRestoreInappsSuccesssfull;
		platformPluginManager.RestoreInappsFailEvent += OnRestoreInappsFail;
		platformPluginManager.PopupButtonClickEvent += OnPopupClick;
		platformPluginManager.PopupCancelledEvent += OnPopupCancelled;
		platformPluginManager.EndOfAdEvent += OnEndOfAd;
		platformPluginManager.AdFailEvent += OnAdFail;
		platformPluginManager.VideoWatchingCaneceledEvent += OnVideoWatchingCaneceled;
		platformPluginManager.VideoWatchedWithSuccessEvent += OnVideoWatchedSuccess;
		platformPluginManager.FailWhileWathchingVideoEvent += OnFailWhileWathchingVideo;
		platformPluginManager.BackFromBackgroundEvent += OnBackFromBackground;
		platformPluginManager.CheckAppsInstalledEvent += OnCheckAppsInstalled;
		platformPluginManager.PropellerFailEvent += OnPropellerFail;
		platformPluginManager.PropellerEndGUIEvent += OnPropellerEndGUI;
		platformPluginManager.PropellerStartMatchEvent += OnPropellerStartMatch;
		platformPluginManager.PropellerUpdateChallengeCountEvent += OnPropellerUpdateChallengeCount;
		platformPluginManager.StartRecordingVideoEvent += OnStartRecordingVideo;
		platformPluginManager.StopRecordingVideoEvent += OnStopRecordingVideo;
		platformPluginManager.ThumbnailReadyAtFilePathEvent += OnThumbnailReadyAtFilePath;
		platformPluginManager.ThumbnailLoadSuccessEvent += OnThumbnailLoadSuccess;
		platformPluginManager.ThumbnailLoadErrorEvent += OnThumbnailLoadError;
		platformPluginManager.VideoManagerWasClosedEvent += OnVideoManagerWasClosed;
	}

#endregion

#region In-app purchases of the game

	/// <summary>
	/// True once the plugin manager is started and ready.
	/// </summary>
	public bool IsPluginInited {
		// Short-circuit: with no platform object the result is false and IsPluginManagerReady is
		// not read.
		get { return platformPluginManager != null && platformPluginManager.IsPluginManagerReady; }
	}

	/// <summary>
	/// Set once the game's store uses the plugin's in-app purchases.
	/// </summary>
	[HideInInspector]
	public bool isPluginInapps;

	/// <summary>
	/// Remote switches of the game, such as the full version.
	/// </summary>
	public RemoteValuesHandler RemoteValuesHandler = new RemoteValuesHandler();

	/// <summary>
	/// The store's product id of an item: its name.
	/// </summary>
	public string GetIAPNameForID(IAP.IAPItemID iapID) {
		// Enum ToString yields the member's name, so renaming an IAPItemID member changes the
		// product id this returns.
		return iapID.ToString();
	}

	/// <summary>
	/// The rate-me prompt, shown now.
	/// </summary>
	public void ShowForcedPrompt() {
		// Unlike the static wrappers this has no instance check. It works only once
		// platformPluginManager is set on this object, and it always passes true.
		platformPluginManager.ShowValvitixPrompt(true);
	}

	/// <summary>
	/// The cross-promotion: the more games.
	/// </summary>
	public void ShowCDON() {
		// Goes through the static ShowMoreGames, so it acts on the singleton instance, which may
		// be a different object from the one this is called on.
		ShowMoreGames();
	}

	public bool AreInapPopupsEnabled() {
		return true;
	}

	public void ShowPopup(List<string> buttons, string message, string title, PopupType popupType, PopupPosition position) {
		// Only title, message and buttons are used by this call. ToArray copies the list, so later
		// changes to the caller's list do not reach the popup.
		ShowPopup(title, message, buttons.ToArray());
	}

#endregion

#region Ads

	public static void ShowAdIfPossible(bool rateIsAppAvaileable) {
		if (PluginManager.instance != null) PluginManager.instance.showAdIfPossible(rateIsAppAvaileable);
	}

	/// <summary>
	/// Same as ShowAdIfPossible(false).
	/// </summary>
	public static void ShowAdIfPossible() {
		if (PluginManager.instance != null) PluginManager.instance.showAdIfPossible(false);
	}

	/// <summary>
	/// Private half of the wrapper pair: the static method has already checked instance, and this
	/// forwards to the platform object.
	/// </summary>
	private void showAdIfPossible(bool rateIsAppAvaileable) {
		platformPluginManager.ShowAdIfPossible(rateIsAppAvaileable);
	}

	public static void ShowAdWithVariant(AdVariant adVariant) {
		if (PluginManager.instance != null) {
			// Maps each enum value to the variant string the platform receives; for example,
			// AdVariant.OFFER_WALL becomes "offer_wall". All four cases pass alwaysShow as false.
			// A value outside these four cases matches no case, and nothing is shown.
			switch (adVariant) {
				case AdVariant.DEFAULT:	PluginManager.instance.showAdWithVariant("default", false); break;
				case AdVariant.ALWAYS_VIDEO: PluginManager.instance.showAdWithVariant("always_video", false); break;
				case AdVariant.OFFER_WALL: PluginManager.instance.showAdWithVariant("offer_wall", false); break;
				case AdVariant.ALWAYS_VIDEO_UNTIL_OFFER_WALL:	PluginManager.instance.showAdWithVariant("always_video_until_offer_wall", false); break;
			}
		}
	}

	/// <summary>
	/// The string is passed unchanged. The four spellings in the switch above are the ones the enum
	/// overload produces.
	/// </summary>
	public static void ShowAdWithVariant(string adVariant) {
		if (PluginManager.instance != null) PluginManager.instance.showAdWithVariant(adVariant, false);
	}

	/// <summary>
	/// The only ad entry point that lets the caller set alwaysShow; the others pass false.
	/// </summary>
	public static void ShowAdWithVariant(string adVariant, bool alwaysShow) {
		if (PluginManager.instance != null) PluginManager.instance.showAdWithVariant(adVariant, alwaysShow);
	}

	private void showAdWithVariant(string adVariant, bool alwaysShow) {
		platformPluginManager.ShowAdWithVariant(adVariant, alwaysShow);
	}
#endregion
	//=========================================================================
	// Banners
	//=========================================================================
#region Banners

#region ShowBanner
	public static void ShowBanner(BannerPosition bannerPosition, Vector2 suggestedSize, bool showOnlyInSuggestedSize) {
		// Every banner overload ends in one BannerParameters built from a position, a suggested
		// size and a show-only-in-that-size flag.
		if (PluginManager.instance != null) PluginManager.instance.showBanner(bannerPosition, suggestedSize, showOnlyInSuggestedSize);
	}

	/// <summary>
	/// Omitting the flag passes false.
	/// </summary>
	public static void ShowBanner(BannerPosition bannerPosition, Vector2 suggestedSize) {
		if (PluginManager.instance != null) PluginManager.instance.showBanner(bannerPosition, suggestedSize, false);
	}

	public static void ShowBanner() {
		// default(BannerPosition) is the enum's zero value. The private overload then adds
		// Vector2.zero as the size and false as the flag.
		if (PluginManager.instance != null) PluginManager.instance.showBanner(default(BannerPosition));
	}

	public static void ShowBanner(BannerPosition bannerPosition) {
		if (PluginManager.instance != null) PluginManager.instance.showBanner(bannerPosition);
	}

	/// <summary>
	/// Without a size, the private overload fills in Vector2.zero and false.
	/// </summary>
	public static void ShowBannerWithVariant(string bannerVariant, BannerPosition bannerPosition) {
		if (PluginManager.instance != null) PluginManager.instance.showBannerWithVariant(bannerVariant, bannerPosition);
	}

	public static void ShowBannerWithVariant(string bannerVariant, BannerPosition bannerPosition, Vector2 suggestedSize, bool showOnlyInSuggestedSize) {
		if (PluginManager.instance != null) PluginManager.instance.showBannerWithVariant(bannerVariant, bannerPosition, suggestedSize, showOnlyInSuggestedSize);
	}

	public static void ShowBannerWithVariant(string bannerVariant, BannerPosition bannerPosition, Vector2 suggestedSize) {
		if (PluginManager.instance != null) PluginManager.instance.showBannerWithVariant(bannerVariant, bannerPosition, suggestedSize, false);
	}

	/// <summary>
	/// Like ShowBanner(), this uses default(BannerPosition), with no size and the flag false.
	/// </summary>
	public static void ShowBannerWithVariant(string bannerVariant) {
		if (PluginManager.instance != null) PluginManager.instance.showBannerWithVariant(bannerVariant, default(BannerPosition));
	}

	private void showBanner(BannerPosition bannerPosition, Vector2 suggestedSize, bool showOnlyInSuggestedSize) {
		platformPluginManager.ShowBanner(new BannerParameters(bannerPosition, suggestedSize, showOnlyInSuggestedSize));
	}

	/// <summary>
	/// Used when the caller gives no size: Vector2.zero with the flag false.
	/// </summary>
	private void showBanner(BannerPosition bannerPosition) {
		platformPluginManager.ShowBanner(new BannerParameters(bannerPosition, Vector2.zero, false));
	}

	/// <summary>
	/// The variant string goes to the platform beside the parameters, not inside BannerParameters.
	/// </summary>
	private void showBannerWithVariant(string bannerVariant, BannerPosition bannerPosition, Vector2 suggestedSize, bool showOnlyInSuggestedSize) {
		platformPluginManager.ShowBannerWithVariant(bannerVariant, new BannerParameters(bannerPosition, suggestedSize, showOnlyInSuggestedSize));
	}

	private void showBannerWithVariant(string bannerVariant, BannerPosition bannerPosition) {
		platformPluginManager.ShowBannerWithVariant(bannerVariant, new BannerParameters(bannerPosition, Vector2.zero, false));
	}
#endregion

#region HideBanner
	public static void HideBanner() {
		if (PluginManager.instance != null) PluginManager.instance.hideBanner();
	}

	private void hideBanner() {
		platformPluginManager.HideBanner();
	}
#endregion

#endregion

#region Interactive Ad

#region ShowInteractiveAd
	public static void ShowInteractiveAd() {
		if (PluginManager.instance != null) PluginManager.instance.showInteractiveAd();
	}

	public static void ShowInteractiveAdWithVariant(string variant) {
		if (PluginManager.instance != null) PluginManager.instance.showInteractiveAdWithVariant(variant);
	}

	private void showInteractiveAd() {
		platformPluginManager.ShowInteractiveAd();
	}

	private void showInteractiveAdWithVariant(string variant) {
		platformPluginManager.ShowInteractiveAdWithVariant(variant);
	}
#endregion

#region HideInteractive
	public static void HideInteractiveAd() {
		if (PluginManager.instance != null) PluginManager.instance.hideInteractiveAd();
	}
	
	private void hideInteractiveAd() {
		platformPluginManager.HideInteractiveAd();
	}
#endregion ShowInteractive

#endregion

#region Control Ad Show
	/// <summary>
	/// This class stores no blocked flag of its own. Whatever state blocking sets is held by the
	/// platform object, so no member here reports it.
	/// </summary>
	public static void BlockAllAds() {
		if (PluginManager.instance != null) PluginManager.instance.blockAllAds();
	}

	public static void UnlockAllAds() {
		if (PluginManager.instance != null) PluginManager.instance.unlockAllAds();
	}

	/// <summary>
	/// Each of the two control calls forwards with no argument; repeated calls are passed through
	/// each time.
	/// </summary>
	private void blockAllAds() {
		platformPluginManager.BlockAllAds();
	}

	private void unlockAllAds() {
		platformPluginManager.UnlockAllAds();
	}
#endregion

#region Propeller
	/// <summary>
	/// Propeller's tournaments, and its screen with the result after a match; false where the
	/// platform has no Propeller.
	/// </summary>
	public static bool LaunchPropeller() {
		// && makes the result false when there is no instance, so a caller cannot tell that case
		// apart from the platform returning false.
		return PluginManager.instance != null && PluginManager.instance.platformPluginManager.LaunchPropeller();
	}

	/// <summary>
	/// The score is passed through unchanged; the result is false when there is no instance, as for
	/// LaunchPropeller.
	/// </summary>
	public static bool LaunchPropellerAferMatch(int score) {
		return PluginManager.instance != null && PluginManager.instance.platformPluginManager.LaunchPropellerAferMatch(score);
	}
#endregion

#region Promotion
	public static void ShowMoreGames() {
		if (PluginManager.instance != null) PluginManager.instance.showMoreGames();
	}

	private void showMoreGames() {
		platformPluginManager.ShowMoreGames();
	}
#endregion

#region LeaderBoard

	/// <summary>
	/// With no time scope given, this uses all.
	/// </summary>
	public static void ShowLeaderboard(string leaderboardId) {
		if (PluginManager.instance != null) PluginManager.instance.showLeaderboard(leaderboardId, LeaderboardTimeScope.all);
	}


	/// <summary>
	/// Explicit-scope form; the private method forwards the id and scope unchanged.
	/// </summary>
	public static void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope) {
		if (PluginManager.instance != null) PluginManager.instance.showLeaderboard(leaderboardId, timeScope);
	}

	private void showLeaderboard(string leaderboard, LeaderboardTimeScope timeScope) {
		platformPluginManager.ShowLeaderboard(leaderboard, timeScope);
	}

	/// <summary>
	/// Opens the list of leaderboards with one scope and no id.
	/// </summary>
	public static void ShowLeaderboards(LeaderboardTimeScope timeScope) {
		if (PluginManager.instance != null) PluginManager.instance.showLeaderboards(timeScope);
	}

	private void showLeaderboards(LeaderboardTimeScope timeScope) {
		platformPluginManager.ShowLeaderboards(timeScope);
	}
#endregion

#region Achievements

	/// <summary>
	/// percent is passed through unchanged; this class does no range check on it.
	/// </summary>
	public static void ReportAchievement(string achievemenetId, float percent) {
		if (PluginManager.instance != null) PluginManager.instance.reportAchievement(achievemenetId, percent);
	}

	private void reportAchievement(string achevemenetId, float percent) {
		platformPluginManager.ReportAchievement(achevemenetId, percent);
	}

	/// <summary>
	/// False both when there is no instance and when the platform reports the achievement as not
	/// reached.
	/// </summary>
	public static bool IsAchievementReached(string achievementId) {
		return PluginManager.instance != null && PluginManager.instance.platformPluginManager.IsAchievementReached(achievementId);
	}

	public static void ResetAchievements() {
		if (PluginManager.instance != null) PluginManager.instance.resetAchievements();
	}

	private void resetAchievements() {
		platformPluginManager.ResetAchievements();
	}
	
	/// <summary>
	/// Forwards to the platform through the private showAchievements.
	/// </summary>
	public static void ShowAchievements() {
		if (PluginManager.instance != null) PluginManager.instance.showAchievements();
	}

	private void showAchievements() {
		platformPluginManager.ShowAchievements();
	}
#endregion

#region Key store

	/// <summary>
	/// Values the game keeps across runs, under a map key and a value key, in the player prefs.
	/// </summary>
	public void SaveInt(string mapKey, int value, string valueKey) {
		// Keys are built as mapKey + "." + valueKey, so SaveInt("coins", 5, "value") stores 5
		// under "coins.value". Different pairs can meet: ("a.b", "c") and ("a", "b.c") both give
		// "a.b.c".
		PlayerPrefs.SetInt(mapKey + "." + valueKey, value);
	}

	/// <summary>
	/// Uses "value" as the value key, so SaveInt("coins", 5) writes "coins.value".
	/// </summary>
	public void SaveInt(string key, int value) {
		SaveInt(key, value, "value");
	}

	public bool LoadInt(string mapKey, string valueKey, out int value) {
		// GetInt reads 0 for a missing key, so value alone cannot tell a stored zero from no
		// entry.
		value = PlayerPrefs.GetInt(mapKey + "." + valueKey);
		// The HasKey result tells a stored zero apart from no entry.
		return PlayerPrefs.HasKey(mapKey + "." + valueKey);
	}

	/// <summary>
	/// Reads the key that SaveInt(key, value) wrote, for example "coins.value".
	/// </summary>
	public bool LoadInt(string key, out int value) {
		return LoadInt(key, "value", out value);
	}

	public void SaveDouble(string mapKey, double value, string valueKey) {
		// The "R" round-trip format with InvariantCulture writes text that parses back to the same
		// double. The decimal point is always '.', so a device locale that uses ',' does not
		// change what is stored.
		PlayerPrefs.SetString(mapKey + "." + valueKey, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
	}

	public bool LoadDouble(string mapKey, string valueKey, out double value) {
		// Parsed with the same invariant culture and float style as the save. When the text does
		// not parse, TryParse returns false and sets value to 0.
		return double.TryParse(PlayerPrefs.GetString(mapKey + "." + valueKey), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// One kept run, under its index: the level, its difficulty, the vehicle, the score and whether
	/// it was gold, a highscore and the first run.
	/// </summary>
	public void SaveHistoryItem(int index, string levelName, int difficulty, int car, int finalScore, bool gold, bool highscore, bool first) {
		// Seven fields joined by ';' in a fixed order under "history." plus the index, so index 2
		// writes "history.2". gold is stored as the int of WinState.Win or WinState.Lose;
		// highscore and first are stored as 1 or 0. LoadHistoryItem reads the fields by position,
		// so both methods must keep the same order.
		PlayerPrefs.SetString("history." + index, string.Join(";", new string[] { levelName, difficulty.ToString(), car.ToString(), finalScore.ToString(),
			((int)(gold ? WinState.Win : WinState.Lose)).ToString(), (highscore ? 1 : 0).ToString(), (first ? 1 : 0).ToString() }));
	}

	/// <summary>
	/// The kept runs in index order: the first call starts from the first, each next call reads the
	/// one after; false once there is none.
	/// </summary>
	public bool LoadHistoryItem(bool first, out string levelName, out int difficulty, out int car, out int finalScore, out int gold, out int highscore, out int firstRun) {
		// first resets the cursor to 0; otherwise it moves one on. Calls with true, false, false
		// read history.0, history.1 and history.2. The walk stops at the first index without an
		// entry, so a gap hides every entry after it.
		historyCursor = first ? 0 : historyCursor + 1;
		string[] item = PlayerPrefs.GetString("history." + historyCursor).Split(';');
		// Only a seven-part split counts as an entry. A level name containing ';' gives more
		// parts, so that run reads as not found.
		bool found = item.Length == 7;
		// On a miss every out value is still assigned, as C# requires: null for the name and 0 for
		// each number.
		levelName = found ? item[0] : null;
		// int.Parse throws a FormatException when a numeric field is not a number; nothing in this
		// method catches it.
		difficulty = found ? int.Parse(item[1]) : 0;
		car = found ? int.Parse(item[2]) : 0;
		finalScore = found ? int.Parse(item[3]) : 0;
		gold = found ? int.Parse(item[4]) : 0;
		highscore = found ? int.Parse(item[5]) : 0;
		firstRun = found ? int.Parse(item[6]) : 0;
		return found;
	}

	/// <summary>
	/// Shared by all LoadHistoryItem calls on this object, so two interleaved walks over the
	/// history move the same cursor.
	/// </summary>
	int historyCursor;

	/// <summary>
	/// A global leaderboard keeps the highest value it was given: a higher one is reported.
	/// </summary>
	public void updateGlobalLeaderboardMax(string leaderboardId, int value) {
		// Example: with 100 stored under the id plus ".max", a value of 120 is saved and reported,
		// while 90 or 100 changes nothing. With no stored max, the first value is always saved and
		// reported.
		int best;
		if (!LoadInt(leaderboardId, "max", out best) || value > best) {
			SaveInt(leaderboardId, value, "max");
			// Reporting goes through the static ReportScore. With no instance the new max is still
			// saved locally, but nothing reaches the leaderboard.
			ReportScore(value, leaderboardId);
		}
	}
#endregion

#region Analytics

	/// <summary>
	/// Sends the score as given. updateGlobalLeaderboardMax is the path that sends only
	/// improvements.
	/// </summary>
	public static void ReportScore(int score, string leaderboardId) {
		if (PluginManager.instance != null) PluginManager.instance.reportScore(score, leaderboardId);
	}

	/// <summary>
	/// Returns nothing; any rank the platform produces has to come back through one of the rank
	/// events.
	/// </summary>
	public static void GetWorldRank(string leaderboard) {
		if (PluginManager.instance != null) PluginManager.instance.getWorldRank(leaderboard);
	}

	private void reportScore(int score, string leaderboard) {
		platformPluginManager.ReportScore(score, leaderboard);
	}

	private void getWorldRank(string leaderboard) {
		platformPluginManager.GetWorldRank(leaderboard);
	}

	/// <summary>
	/// With no scope given, this uses all, as ShowLeaderboard does.
	/// </summary>
	public static void GetLeaderboardBestScore(string leaderboardId) {
		if (PluginManager.instance != null) PluginManager.instance.getLeaderboardBestScore(leaderboardId, LeaderboardTimeScope.all);
	}

	public static void GetLeaderboardBestScore(string leaderboardId, LeaderboardTimeScope timeScope) {
		if (PluginManager.instance != null) PluginManager.instance.getLeaderboardBestScore(leaderboardId, timeScope);
	}

	private void getLeaderboardBestScore(string leaderboardId, LeaderboardTimeScope timeScope) {
		platformPluginManager.GetLeaderboardBestScore(leaderboardId, timeScope);
	}
#endregion

#region Inapps

	/// <summary>
	/// The outcome comes back through InitInappsSuccessfullEvent or InitInappsFailEvent, which
	/// RelayEvents feeds from the platform's matching events.
	/// </summary>
	public static void InitInapps(string[] keys) {
		if (PluginManager.instance != null) PluginManager.instance.initInapps(keys);
	}
	
	/// <summary>
	/// The result arrives later through PurchaseInappSucesfullEvent or PurchaseInappFailEvent, each
	/// carrying a string from the platform, not as a return value.
	/// </summary>
	public static void BuyInapp(string key) {
		if (PluginManager.instance != null) PluginManager.instance.buyInapp(key);
	}

	public static void DisplayAppInStore(string appId) {
		if (PluginManager.instance != null) PluginManager.instance.displayAppInStore(appId);
	}

	/// <summary>
	/// This overload also passes a banner string to the platform's DisplayAppInStore.
	/// </summary>
	public static void DisplayAppInStore(string appId, string banner) {
		if (PluginManager.instance != null) PluginManager.instance.displayAppInStore(appId, banner);
	}

	public static string GetInappPrice(string key, bool getFormattedPrice, out string priceSymbol) {
		// Assigned before the instance check because an out parameter must be set on every path.
		// With no instance, the caller gets "" for both the price and the symbol.
		priceSymbol = "";
		// With an instance, the platform overwrites priceSymbol through its own out parameter.
		return PluginManager.instance != null ? PluginManager.instance.platformPluginManager.GetInappPrice(key, getFormattedPrice, out priceSymbol) : "";
	}

	/// <summary>
	/// The outcome comes back through RestoreInappsSuccessfullEvent or RestoreInappsFailEvent.
	/// </summary>
	public static void RestoreInapps() {
		if (PluginManager.instance != null) PluginManager.instance.restoreInapps();
	}

	private void initInapps(string[] keys) {
		platformPluginManager.InitInapps(keys);
	}

	private void buyInapp(string key) {
		platformPluginManager.BuyInapp(key);
	}

	private void restoreInapps() {
		platformPluginManager.RestoreInapps();
	}

	private void displayAppInStore(string appId) {
		platformPluginManager.DisplayAppInStore(appId);
	}

	private void displayAppInStore(string appId, string banner) {
		platformPluginManager.DisplayAppInStore(appId, banner);
	}
#endregion

#region Prompts

	public static	void ShowPopup(string title, string message, string button) {
		// A single button is wrapped into a one-element array, so every popup form ends in
		// showPopup.
		if (PluginManager.instance != null) PluginManager.instance.showPopup(title, message, new string[] { button });
	}

	/// <summary>
	/// The pressed button comes back as a string through PopupButtonClickEvent; a cancel fires
	/// PopupCancelledEvent. RelayEvents wires both.
	/// </summary>
	public static void ShowPopup(string title, string message, string[] buttons) {
		if (PluginManager.instance != null) PluginManager.instance.showPopup(title, message, buttons);
	}

	private void showPopup(string title, string message, string[] buttons) {
		platformPluginManager.ShowPopup(title, message, buttons);
	}
	// extras
	public static void ShowPrompt(string title, string message, string placeHolder, bool autocomplete) {
		// The length of the placeholder array marks the prompt kind: one element here, two in the
		// next overload.
		if (PluginManager.instance != null) PluginManager.instance.showPrompt(title, message, new string[] { placeHolder }, autocomplete);
	}

	public static void ShowPrompt(string title, string message, string placeHolder1, string placeHolder2, bool autocomplete) {
		if (PluginManager.instance != null) PluginManager.instance.showPrompt(title, message, new string[] { placeHolder1, placeHolder2 }, autocomplete);
	}

	private void showPrompt(string title, string message, string[] placeHolders, bool autocomplete) {
		platformPluginManager.ShowPrompt(title, message, placeHolders, autocomplete);
	}
	
#endregion

#region Social Methods

	/// <summary>
	/// The count comes back later as an int through PropellerUpdateChallengeCountEvent, which
	/// RelayEvents wires.
	/// </summary>
	public static void GetChallengeCounts() {
		if (PluginManager.instance != null) PluginManager.instance.getChallengeCounts();
	}

	private void getChallengeCounts() {
		platformPluginManager.GetChallengeCounts();
	}

#endregion

#region Config Server

	/// <summary>
	/// Leaves the choice of address to the platform. The overload below passes configUrl unchanged.
	/// </summary>
	public static void RefreshConfig() {
		if (PluginManager.instance != null) PluginManager.instance.refreshConfig();
	}

	public static void RefreshConfig(string configUrl) {
		if (PluginManager.instance != null) PluginManager.instance.refreshConfig(configUrl);
	}

	private void refreshConfig() {
		platformPluginManager.RefreshConfig();
	}

	private void refreshConfig(string configUrl) {
		platformPluginManager.RefreshConfig(configUrl);
	}

#endregion

#region Unlock Methods

	/// <summary>
	/// Forwards the key unchanged; this class records nothing about unlocked items.
	/// </summary>
	public static void UnlockInapp(string key) {
		if (PluginManager.instance != null) PluginManager.instance.unlockInapp(key);
	}

	private void unlockInapp(string key) {
		platformPluginManager.UnlockInapp(key);
	}
	
#endregion

#region VIDEO PLAYER METHODS

	public static void ShowVideoManager() {
		if (PluginManager.instance != null) PluginManager.instance.showVideoManager();
	}

	/// <summary>
	/// The platform reports start and stop through StartRecordingVideoEvent and
	/// StopRecordingVideoEvent, wired in RelayEvents to the private dispatchers.
	/// </summary>
	public static void StartRecordingVideo() {
		if (PluginManager.instance != null) PluginManager.instance.startRecordingVideo();
	}

	public static void StopRecordingVideo() {
		if (PluginManager.instance != null) PluginManager.instance.stopRecordingVideo();
	}

	public static void PlayLastRecordingVideo() {
		if (PluginManager.instance != null) PluginManager.instance.playLastRecordingVideo();
	}

	public static void PauseRecordingVideo() {
		if (PluginManager.instance != null) PluginManager.instance.pauseRecordingVideo();
	}

	public static void ResumeRecordingVideo() {
		if (PluginManager.instance != null) PluginManager.instance.resumeRecordingVideo();
	}

	/// <summary>
	/// Results arrive through ThumbnailReadyAtFilePathEvent with a path, ThumbnailLoadSuccessEvent
	/// with a Texture2D, or ThumbnailLoadErrorEvent.
	/// </summary>
	public static void TakeThumbnail() {
		if (PluginManager.instance != null) PluginManager.instance.takeThumbnail();
	}
	
	/// <summary>
	/// fileName is passed unchanged; success or failure is reported through the thumbnail events.
	/// </summary>
	public static void LoadThumbnailFromFile(string fileName) {
		if (PluginManager.instance != null) PluginManager.instance.loadThumbnailFromFile(fileName);
	}

	public static void VideoSharingModal() {
		if (PluginManager.instance != null) PluginManager.instance.videoSharingModal();
	}

	public static void SetVideoMetadata(VideoManagerMetadata metadataKey, string metadataValue) {
		if (PluginManager.instance != null) PluginManager.instance.setVideoMetadata(metadataKey, metadataValue);
	}

	public static void SetDisableCoreDevicesForVideoRecording(bool disabled) {
		if (PluginManager.instance != null) PluginManager.instance.setDisableCoreDevicesForVideoRecording(disabled);
	}

	public static void SetLowMemoryDeviceForVideoRecording(bool state) {
		if (PluginManager.instance != null) PluginManager.instance.setLowMemoryDeviceForVideoRecording(state);
	}

	/// <summary>
	/// The video manager, sharing, metadata and device flags go to P31VideoManager.Instance,
	/// which hands them on to platformPluginManager. These calls still require
	/// StartPluginManager to have run, because they are gated on the instance.
	/// </summary>
	private void showVideoManager() {
		P31VideoManager.Instance.ShowVideoManager();
	}

	private void startRecordingVideo() {
		platformPluginManager.StartRecordingVideo();
	}

	private void stopRecordingVideo() {
		platformPluginManager.StopRecordingVideo();
	}

	private void playLastRecordingVideo() {
		platformPluginManager.PlayLastRecordingVideo();
	}

	private void pauseRecordingVideo() {
		platformPluginManager.PauseRecordingVideo();
	}

	private void resumeRecordingVideo() {
		platformPluginManager.ResumeRecordingVideo();
	}

	private void takeThumbnail() {
		platformPluginManager.TakeThumbnail();
	}

	private void loadThumbnailFromFile(string fileName) {
		platformPluginManager.LoadThumbnailFromFile(fileName);
	}

	private void videoSharingModal() {
		P31VideoManager.Instance.ShowSharing();
	}
	
	private void setVideoMetadata(VideoManagerMetadata metadataKey, string metadataValue) {
		P31VideoManager.Instance.SetMetadata(metadataKey, metadataValue);
	}
	
	private void setDisableCoreDevicesForVideoRecording(bool disabled) {
		P31VideoManager.Instance.SetDisableCoreDevices(disabled);
	}
	
	private void setLowMemoryDeviceForVideoRecording(bool state) {
		P31VideoManager.Instance.SetLowMemoryDevice(state);
	}
#endregion

#region Other Apps Will Be Hidden
	/// <summary>
	/// The answer comes back through CheckAppsInstalledEvent with a string array, not as a return
	/// value.
	/// </summary>
	public static void CheckThatAppsAreInstalled(string[] appIds) {
		if (PluginManager.instance != null) PluginManager.instance.checkThatAppsAreInstalled(appIds);
	}
	
	private void checkThatAppsAreInstalled(string[] appIds) {
		platformPluginManager.CheckThatAppsAreInstalled(appIds);
	}

	/// <summary>
	/// The partner apps the game checks, and the first of them that is not installed.
	/// </summary>
	public InstalledAppsBase InstalledAppsBase {
		// Returns the static InstalledAppsBase.Instance on each read; this object keeps no copy.
		get { return InstalledAppsBase.Instance; }
	}

	/// <summary>
	/// A promoted app is opened at its page in the store.
	/// </summary>
	public void RunApplication(string appId) {
		// Same platform call as DisplayAppInStore(appId), but with no instance check: it uses this
		// object's own platformPluginManager.
		platformPluginManager.DisplayAppInStore(appId);
	}
	
#region VideoForCoin
	/// <summary>
	/// Without the flag, onlyManualCaching is false.
	/// </summary>
	public static void ShowVideoForCoin(string variant) {
		if (PluginManager.instance != null) PluginManager.instance.showVideoForCoin(variant, false);
	}

	public static void ShowVideoForCoin(string variant, bool onlyManualCaching) {
		if (PluginManager.instance != null) PluginManager.instance.showVideoForCoin(variant, onlyManualCaching);
	}

	private void showVideoForCoin(string variant, bool onlyManualCaching) {
		platformPluginManager.ShowVideoForCoin(variant, onlyManualCaching);
	}
#endregion

#region Caching
	/// <summary>
	/// The variant is passed unchanged to the platform's CacheVideo.
	/// </summary>
	public static void CacheVideo(string variant) {
		if (PluginManager.instance != null) PluginManager.instance.cacheVideo(variant);
	}

	private void cacheVideo(string variant) {
		platformPluginManager.CacheVideo(variant);
	}
#endregion

#region OfferWall
	/// <summary>
	/// The variant is passed unchanged to the platform's ShowOfferWall.
	/// </summary>
	public static void ShowOfferWall(string variant) {
		if (PluginManager.instance != null) PluginManager.instance.showOfferWall(variant);
	}

	private void showOfferWall(string variant) {
		platformPluginManager.ShowOfferWall(variant);
	}
#endregion

#region Event Analytics
	public static void LogEvent(string eventName) {
		// An empty dictionary is passed instead of null, so the platform always receives a
		// parameters object.
		if (PluginManager.instance != null) PluginManager.instance.logEvent(eventName, new Dictionary<string, string>());
	}

	public static void LogEvent(string eventName, Dictionary<string, string> parameters) {
		if (PluginManager.instance != null) PluginManager.instance.logEvent(eventName, parameters);
	}

	private void logEvent(string eventName, Dictionary<string, string> parameters) {
		platformPluginManager.LogEvent(eventName, parameters);
	}
#endregion

	#endregion

#region InappProduct Metadata
	/// <summary>
	/// Static and null until something assigns it; no method in this class fills or reads it.
	/// </summary>
	public static List<InappProduct> InappProductList;
    #endregion
}
