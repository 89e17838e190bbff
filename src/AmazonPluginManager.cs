/*
 * Platform manager for Amazon builds. Initialize first creates the Valvitix ad providers, picks
 * the master provider and the network name from the custom settings, saves them, and then calls
 * base.Initialize, which calls InitAdProviders a second time to add the keyed "amz" provider.
 * InitUtilityProviders wires GameCircle and the IAP store to the manager's callbacks. The
 * leaderboard and achievement overrides do nothing, while world rank and in-app calls are
 * forwarded. Providers block backgroundSemafor before opening native screens, which lets
 * OnApplicationPause tell those returns apart.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class AmazonPluginManager : PlatformPluginManager
{
	Dictionary<string, string[]> providerKey;
	AndroidEtceteraProvider etcetera = null;
	AmazonGameCircleProvider gameCenter = null;
    AmazonIAPProvider storeKit;
	Semafor backgroundSemafor = new Semafor();
	protected Ad actualAd=null;
	protected Ad actualMoreGames=null;
	Ad actualBanner=null;
	

	void Start()
	{
	}

	void Update()
	{
	}
	
	public override void Initialize()
	{
		// Initialize all needed ad providers
		InitAdProviders();
		
		// Hide banner if shown
		HideBanner();
		
		// Set Master Provider
		if (ValvitixBanner.customProviders != null)
		{
			// ValvitixOny and AdMob both make the AdMob provider the master. A provider that was
			// not created leaves masterProvider as it was.
			switch (ValvitixBanner.customProviders.adProvider)
			{
				case ValvitixBanner.AdProvider.ValvitixOny:
					if (ValvitixBanner.adMobProvider) ValvitixBanner.masterProvider = ValvitixBanner.adMobProvider;
					break;

				case ValvitixBanner.AdProvider.AdMob:
					if (ValvitixBanner.adMobProvider) ValvitixBanner.masterProvider = ValvitixBanner.adMobProvider;
					break;
					
				case ValvitixBanner.AdProvider.Chartboost:
					if (ValvitixBanner.chartboostProvider) ValvitixBanner.masterProvider = ValvitixBanner.chartboostProvider;
					break;

				case ValvitixBanner.AdProvider.Amazon:
					if (ValvitixBanner.amazonAdsProvider) ValvitixBanner.masterProvider = ValvitixBanner.amazonAdsProvider;
					break;

				default:
					break;
			}
		}
		
		// The provider set here is the one InitAdProviders made with the "vb" tag; its
		// ProviderName follows the chosen network, and ValvitixOny and other values leave it
		// unchanged.
		switch (ValvitixBanner.customProviders.adProvider)
		{
			case ValvitixBanner.AdProvider.AdMob:
				ValvitixBanner.amazonAdsProvider.ProviderName=ValvitixBanner.InterestitialProvider.AdMob;
				break;
				
			case ValvitixBanner.AdProvider.Chartboost:
				ValvitixBanner.amazonAdsProvider.ProviderName=ValvitixBanner.InterestitialProvider.Chartboost;
				break;

			case ValvitixBanner.AdProvider.Amazon:
				ValvitixBanner.amazonAdsProvider.ProviderName=ValvitixBanner.InterestitialProvider.Amazon;
				break;
		}
		
		// Set auto-resize mode
		ValvitixBanner.customProviders.autoResize = true;
		ValvitixBanner.preferencesFile.Save ();
		
		// Outputs parameters for debug building
		if (ValvitixBanner.customProviders.debugMode)
		{
			Debug.Log("MasterProvider: "+ValvitixBanner.masterProvider);
		}

		// Reads the config, which brings the keyed providers, and makes the manager ready.
		appId = PluginManager.Instance().AppId;
		// Taken from the current screen: 1280 by 720 gives true, and 720 by 1280 gives false.
		isLandscape = Screen.width > Screen.height;
		base.Initialize();
	}

	public override void ShowBanner(BannerParameters bannerParameters)
	{
		// bannerRequest marks this call as a banner for TryShowAd only while base.ShowBanner runs,
		// so later fullscreen requests are not treated as banners. TryShowAd also stores the
		// chosen ad in it, which is read back below.
		bannerRequest = bannerParameters;
		base.ShowBanner(bannerParameters);
		bannerRequest = null;
		
		actualBanner = bannerParameters.ad;
	}
	
	public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
	{
		bannerRequest = bannerParameters;
		base.ShowBannerWithVariant(bannerVariant, bannerParameters);
		bannerRequest = null;
		
		actualBanner = bannerParameters.ad;
	}
	
	public override void HideBanner ()
	{
		base.HideBanner();
		// The provider that showed the current banner is asked to hide it before the reference is
		// dropped.
		HideProviderBanner(ref actualBanner);
		
		actualBanner = null;
	}

	public override void BlockAllAds()
	{
		base.BlockAllAds();
		
		
	}
	
	public override void UnlockAllAds()
	{
		base.UnlockAllAds();
		
		
	}

	public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
        return;
	}
	
	public override void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		return;
	}
	
	public override void ReportAchievement(string achievementId, float percent)
	{
		return;
	}
	
	public override void ResetAchievements()
	{
		return;
	}
	
	public override void ShowAchievements()
	{
		return;
	}
	
	public override void ReportScore(int score, string leaderboardId)
	{
		return;
	}
	
	public override void GetWorldRank(string leaderboard)
	{
		// The rank comes back through GameCircle's rank events.
		if (gameCenter)
		{
			gameCenter.GetWorldRank(leaderboard);
		}
	}

	/// <summary>
	/// The in-app calls go to Amazon's store, storeKit.
	/// </summary>
	public override void InitInapps(string[] keys)
	{
		// storeKit exists only after InitUtilityProviders has run.
		storeKit.InitInapps(keys);
		return;
	}
	
	public override void BuyInapp(string key)
	{
		storeKit.BuyInapp(key);
        return;
	}
	
	public override void RestoreInapps()
	{
		storeKit.RestoreInapps();
        return;
	}

	public override void DisplayAppInStore(string appId)
	{
		// Opens the Amazon Appstore page of appId through the store's own URL scheme.
		Application.OpenURL("amzn://apps/android?p=" + appId);
	}

	public override void ShowPopup(string title, string message, string[] buttons)
	{
		etcetera.ShowPopup(title, message, buttons);
		return;
	}
	
	public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
	{
		etcetera.ShowPrompt(title, message, placeHolders, autocomplete);
       return;
	}
	
	public override void ShowUpdatePopup()
	{
		
	}
	
	
	public override void GetChallengeCounts()
	{
		base.GetChallengeCounts();
		
	}
	
	public void OnBannerHide()
	{
		bannerIsVisible = false;
	}
	
	public void OnBannerIsNotShown()
	{
		// With actualBanner cleared, a later HideBanner has no provider banner to hide.
		bannerIsVisible = false;
		actualBanner = null;
	}
	
	// VALVITIX PLUGIN
   	protected override void InitUtilityProviders()
	{
		base.InitUtilityProviders();
		etcetera = CreateEtcetera(BlockBackFromBackground);

		gameCenter = CreateProvider<AmazonGameCircleProvider>();
		// Each provider's FalseBackFromBackgroundEvent blocks the semaphore before a native screen
		// opens, so the pause that screen causes is not handled as a return from background.
		gameCenter.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		gameCenter.GetWorldRankSucesfullEvent += OnGetWorldRankSucesfull;
		gameCenter.GetWorldRankFailEvent += OnGetWorldRankFail;
		gameCenter.Initialize(transform);

		storeKit = CreateProvider<AmazonIAPProvider>();
		storeKit.FalseBackFromBackgroundEvent += BlockBackFromBackground;
		storeKit.InitInappsSuccessfullEvent += OnInitInappsSuccessfull;
		storeKit.PurchaseSucesfullEvent += OnPurchaseSucesfull;
		storeKit.PurchaseFailEvent += OnPurchaseFail;
		storeKit.RestoreInappsSuccessfullEvent += OnRestoreInappsSuccesssfull;
		storeKit.RestoreInappsFailEvent += OnRestoreInappsFail;
		storeKit.Initialize(transform);
	}

	/// <summary>
	/// Called first from Initialize, for the Valvitix banner's networks, which need no keys; then,
	/// once the config is read, for the providers of its keys.
	/// </summary>
	protected override void InitAdProviders()
	{
		// The first call builds the Valvitix providers and returns. The second call reads the keys
		// and adds the "amz" provider. After that, providerKey is set and the method does nothing.
		if (adsProviders == null)
		{
			base.InitAdProviders();
			ValvitixBanner.adMobProvider = InitValvitixProvider("adm", ValvitixBanner.InterestitialProvider.AM);
			// The "adb" tag is pointed at the same AdMob provider.
			adsProviders["adb"] = ValvitixBanner.adMobProvider;
			ValvitixBanner.chartboostProvider = InitValvitixProvider("cb", ValvitixBanner.InterestitialProvider.CB);
			ValvitixBanner.amazonAdsProvider = InitValvitixProvider("vb", ValvitixBanner.InterestitialProvider.AM);
			return;
		}
		if (providerKey != null)
			return;
		providerKey = ReadProviderKeys();
		InitProvider<AmazonAdsProvider>("amz", providerKey, OnBannerHide, OnBannerIsNotShown, BlockBackFromBackground);
	}

	void BlockBackFromBackground()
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

	/// <summary>
	/// The provider of the ad's tag shows it; a banner's ad is kept in its request. A banner asked
	/// for by the game's place (mainMenu, game), which names no network, is the banner sequence's.
	/// </summary>
	protected override bool TryShowAd(Ad ad)
	{
		if (bannerRequest != null && !adsProviders.ContainsKey(ad.provider))
			ad = bannerSequence.Ad(1);
		if (!ShowByProvider(ad, bannerRequest))
			return false;
		// A banner's ad goes back to the caller through its request; a fullscreen ad is kept in
		// actualAd.
		if (bannerRequest != null)
			bannerRequest.ad = ad;
		else
			actualAd = ad;
		return true;
	}

	protected override bool TryShowMoreGames(Ad ad)
	{
		if (!ShowMoreGamesByProvider(ad))
			return false;
		actualMoreGames = ad;
		return true;
	}

	/// <summary>
	/// Achievements are not reported on Amazon, so none is reached.
	/// </summary>
	public override bool IsAchievementReached(string achievementId)
	{
		return false;
	}

	public override string GetAppLink()
	{
		return "amzn://apps/android?p=" + Application.identifier;
	}

	void InitPlist()
	{
		// Logs how many purchases the store still has pending, then the identifier of each one.
		List<PendingPurchaseRecord> purchaseRecords = InfinityValvitixStore.Instance().RetriveAllPendingPurchases();
		Debug.Log("PendingPurchaseRecord size "+purchaseRecords.Count);
		foreach(PendingPurchaseRecord  p in purchaseRecords)
		{
			Debug.Log("UNITY|PendingPurchaseRecord:"+p.identifier);
		}
	}
}
