using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// iPhone entry point that sends the platform-neutral calls to the ad and video providers, Game
/// Center, StoreKit, Etcetera's native popups and the cross-promotion popups.
/// </summary>
public class IosPluginManager : PlatformPluginManager
{
	//Dictionary for key = provider name, value = keys;
	protected Dictionary<string, string[]> providerKey;
	
	//Providers w/o inplement IAdsProvider tying interface.
	protected IOSEtceteraProvider etcetera;
	protected GameCenterProvider gameCenter;
	protected StoreKitProvider storeKit;
	protected IOSPopupWithIcon popupWithIcon;
	protected IOSPopupWithImg popupWithImg;
	protected IOSEveryplayProvider everyplay;
	
	/// <summary>
	/// Counts open native screens, so returning from them is not taken as a real resume from the
	/// background.
	/// </summary>
	protected Semafor backgroundSemafor;
	
	//Actually shown ads and banner.
	protected Ad actualAd;
	protected Ad actualMoreGames;
	protected Ad actualBanner;
	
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
	
	public override void HideBanner()
	{
		HideProviderBanner(ref actualBanner);
	}
	
	public override void BlockAllAds()
	{
		base.BlockAllAds();
		HideBanner();
	}
	
	/// <summary>
	/// Game Center is the device's own service: its calls end in the native functions of
	/// GameCenterProvider.
	/// </summary>
	public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		gameCenter.ShowLeaderboard(leaderboardId, timeScope);
	}
	
	public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		gameCenter.ShowLeaderboards(timeScope);
	}

	public override void GetLeaderboardBestScore(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		gameCenter.GetLeaderboardBestScore(leaderboardId, timeScope);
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

	public override void UnlockInapp(string key)
	{
		storeKit.UnlockInapp(key);
	}

	public override void DisableInappUnlocking(string key)
	{
		storeKit.DisableInappUnlocking(key);
	}
	
	public override void DisplayAppInStore(string appId)
	{
		storeKit.DisplayAppInStore(appId);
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

	/// <summary>
	/// Everyplay records the game, replays and shares the recording and takes its thumbnail.
	/// </summary>
	public override void ShowVideoManager()
	{
		everyplay.ShowVideoManager();
	}

	public override void StartRecordingVideo()
	{
		everyplay.StartRecordingVideo();
	}

	public override void StopRecordingVideo()
	{
		everyplay.StopRecordingVideo();
	}

	public override void PlayLastRecordingVideo()
	{
		everyplay.PlayLastRecordingVideo();
	}

	public override void PauseRecordingVideo()
	{
		everyplay.PauseRecordingVideo();
	}

	public override void ResumeRecordingVideo()
	{
		everyplay.ResumeRecordingVideo();
	}

	public override void TakeThumbnail()
	{
		everyplay.TakeThumbnail();
	}

	public override void LoadThumbnailFromFile(string fileName)
	{
		everyplay.LoadThumbnailFromFile(fileName);
	}

	public override void VideoSharingModal()
	{
		everyplay.VideoSharingModal();
	}

	public override void SetVideoManagerMetadata(VideoManagerMetadata metadataKey, string metadataValue)
	{
		everyplay.SetVideoManagerMetadata(metadataKey, metadataValue);
	}

#region Banner events
	public void OnBannerHide()
	{
		bannerIsVisible = false;
	}

	public void OnBannerIsNotShown()
	{
		bannerIsVisible = false;
		actualBanner = null;
	}
#endregion

#region Launch methods
	/// <summary>
	/// Etcetera, Game Center, StoreKit and the cross-promotion popups start here, before the config
	/// is read.
	/// </summary>
	protected override void InitUtilityProviders()
	{
		etcetera = CreateProvider<IOSEtceteraProvider>();
		etcetera.Initialize(transform);
		etcetera.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		etcetera.PopupButtonClickEvent += OnPopupClick;
		etcetera.PopupCancelledEvent += OnPopupCancelled;
		etcetera.PromptWithOneFieldFinishedEvent += OnPomptFinished;
		etcetera.PromptWithTwoFieldFinishedEvent += OnPomptFinished;
		etcetera.PromptCancelledEvent += OnPomptCancelled;
		etcetera.UpdatePopupFinnishedEvent += OnUpdatePopupFinnished;

		gameCenter = CreateProvider<GameCenterProvider>();
		gameCenter.Initialize(transform);
		gameCenter.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		gameCenter.GetWorldRankSucesfullEvent += OnGetWorldRankSucesfull;
		gameCenter.GetWorldRankFailEvent += OnGetWorldRankFail;
		gameCenter.GetBestRankSuccessEvent += OnGetBestRankSuccess;
		gameCenter.GetBestRankFailEvent += OnGetBestRankFail;

		storeKit = CreateProvider<StoreKitProvider>();
		storeKit.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		storeKit.InitInappsSuccessfullEvent += OnInitInappsSuccessfull;
		storeKit.InitInappsFailEvent += OnInitInappsFail;
		storeKit.PurchaseSucesfullEvent += OnPurchaseSucesfull;
		storeKit.PurchaseFailEvent += OnPurchaseFail;
		storeKit.RestoreInappsSuccessfullEvent += OnRestoreInappsSuccesssfull;
		storeKit.RestoreInappsFailEvent += OnRestoreInappsFail;
		storeKit.StoreIsOpenEvent += OnStoreIsOpen;
		storeKit.StoreFailToOpenEvent += OnStoreFailToOpen;
		storeKit.StoreWasClosedEvent += OnStoreWasClosed;
		storeKit.DisableAllTouchesEvent += OnDisableAllTouches;
		storeKit.EnableAllTouchesEvent += OnEnableAllTouches;
		storeKit.Initialize(transform);

		popupWithIcon = CreateProvider<IOSPopupWithIcon>();
		popupWithIcon.DisableAllTouchesEvent += OnDisableAllTouches;
		popupWithIcon.EnableAllTouchesEvent += OnEnableAllTouches;
		popupWithIcon.ClickButtonEvent += OnPopupClick;

		popupWithImg = CreateProvider<IOSPopupWithImg>();
		popupWithImg.Initialize(transform);
		popupWithImg.DisableAllTouchesEvent += OnDisableAllTouches;
		popupWithImg.EnableAllTouchesEvent += OnEnableAllTouches;
		popupWithImg.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		popupWithImg.ClickButtonEvent += OnPopupClick;

		everyplay = CreateProvider<IOSEveryplayProvider>();
		everyplay.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		everyplay.StartRecordingVideoEvent += OnStartRecordingVideo;
		everyplay.StopRecordingVideoEvent += OnStopRecordingVideo;
		everyplay.ThumbnailReadyAtFilePathEvent += OnThumbnailReadyAtFilePath;
		everyplay.ThumbnailLoadSuccessEvent += OnThumbnailLoadSuccess;
		everyplay.ThumbnailLoadErrorEvent += OnThumbnailLoadError;
		everyplay.UploadVideoDidStartEvent += OnUploadVideoDidStart;
		everyplay.UploadVideoDidProgressEvent += OnUploadVideoDidProgress;
		everyplay.UploadVideoDidCompleteEvent += OnUploadVideoDidComplete;
		everyplay.VideoManagerWasClosedEvent += OnVideoManagerWasClosed;
	}

	/// <summary>
	/// Reads the provider keys of the config (tag = comma-separated ids, the provider's name first),
	/// registers every ad provider under its tag, one without keys staying disabled, gives the
	/// cross-promotion popup its apps and the video providers to the free points.
	/// </summary>
	protected override void InitAdProviders()
	{
		// The providers stay the same whatever config is read later.
		if (adsProviders != null)
			return;
		providerKey = ReadProviderKeys();

		popupWithIcon.Initialize(transform, providerKey.ContainsKey("apps") ? providerKey["apps"] : new string[0]);
		everyplay.Initialize(transform, providerKey.ContainsKey("ep") ? providerKey["ep"] : new string[0]);

		adsProviders = new Dictionary<string, IAdsProvider>();
		InitProvider<IOSAdMobProvider>("adm");
		adsProviders["adb"] = adsProviders["adm"];
		InitProvider<IOSiAdProvider>("iad");
		InitProvider<IOSmNectarProvider>("mn");
		InitProvider<IOSRevmobProvider>("rm");
		InitProvider<IOSFastRevmobProvider>("frm");
		InitProvider<IOSSmallRevmobProvider>("srm");
		InitProvider<IOSChartBoostProvider>("cb");
		InitProvider<IOSFastChartBoostProvider>("fcb");
		InitProvider<IOSTapForTapProvider>("tft");
		InitProvider<IOSSuperSonicProvider>("ss");
		InitProvider<IOSFlurryProvider>("fl");
		InitProvider<IOSAdColony>("ac");
		InitProvider<IOSAppLovinProvider>("al");
		InitProvider<IOSVideoAppLovinProvider>("val");
		InitProvider<IOSEveryplayAdsProvider>("epa");
		InitProvider<IOSTapjoyProvider>("tj");
		InitProvider<IOSVungleProvider>("vg");
		InitProvider<IOSXPromoPlayHavenProvider>("xph");

		InitFreePoints();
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

	/// <summary>
	/// Game Center keeps the achievements; it answers through the native side, which this build
	/// does not reach, so none is known here as reached.
	/// </summary>
	public override bool IsAchievementReached(string achievementId)
	{
		return false;
	}

	public override string GetAppLink()
	{
		return "itms-apps://itunes.apple.com/app/id" + appId;
	}

	/// <summary>
	/// The house prompts show in iOS's icon popup, or its picture popup for a prompt with a
	/// picture.
	/// </summary>
	public override bool ShowValvitixPrompt(string variant, bool now)
	{
		if (newValvitixPrompt == null)
			newValvitixPrompt = CreateValvitixPrompt<IOSPopupWithIcon>(typeof(IOSPopupWithImg));
		return newValvitixPrompt.ShowPrompt(variant, now);
	}

#endregion
}
