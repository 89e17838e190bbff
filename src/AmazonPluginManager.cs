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
	
	/// <summary>
	/// Order matters: the base ad providers must exist before HideBanner and before the master
	/// provider is chosen.
	/// </summary>
	public override void Initialize()
	{
		// Initialize all needed ad providers
		InitAdProviders();
		
		// Hide banner if shown
		HideBanner();
		
		// Set Master Provider
		if (ValvitixBanner.customProviders != null)
		{
			switch (ValvitixBanner.customProviders.adProvider)
			{
				// This value also maps to the AdMob provider.
				case ValvitixBanner.AdProvider.ValvitixOny:
					// A provider that is missing leaves masterProvider unchanged.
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
		
		// Unlike the block above, this dereferences customProviders and amazonAdsProvider with no
		// null check.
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
	}

	public override void ShowBanner(BannerParameters bannerParameters)
	{
		base.ShowBanner(bannerParameters);
		
		// Keeps the banner's Ad so HideBanner can clear it.
		actualBanner = bannerParameters.ad;
	}
	
	public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters)
	{
		base.ShowBannerWithVariant(bannerVariant, bannerParameters);
		
		actualBanner = bannerParameters.ad;
	}
	
	public override void HideBanner ()
	{
		base.HideBanner();
		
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

	/// <summary>
	/// Leaderboard and achievement calls are ignored on this platform and never reach the base
	/// class.
	/// </summary>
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
		// Even when gameCenter exists, no request is made and no rank events fire.
		if (gameCenter)
		{
		}
	}

	/// <summary>
	/// The in-app calls only use the base behaviour; storeKit is never used.
	/// </summary>
	public override void InitInapps(string[] keys)
	{
		base.InitInapps(keys);
		return;
	}
	
	public override void BuyInapp(string key)
	{
		base.BuyInapp(key);
        return;
	}
	
	public override void RestoreInapps()
	{
		base.RestoreInapps();
        return;
	}

	public override void DisplayAppInStore(string appId)
	{
		
	}

	public override void ShowPopup(string title, string message, string[] buttons)
	{
		return;
	}
	
	public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete)
	{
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
	}
	
	public void OnBannerIsNotShown()
	{
	}
	
	// VALVITIX PLUGIN
   	protected override void InitUtilityProviders()
	{
		base.InitUtilityProviders();
		
	}

	protected override void InitAdProviders()
	{
		base.InitAdProviders();
	}

	void BlockBackFromBackground()
	{
	}

	/// <summary>
	/// Only logs the stored pending purchases and does not process them.
	/// </summary>
	void InitPlist()
	{
		List<PendingPurchaseRecord> purchaseRecords = InfinityValvitixStore.Instance().RetriveAllPendingPurchases();
		Debug.Log("PendingPurchaseRecord size "+purchaseRecords.Count);
		foreach(PendingPurchaseRecord  p in purchaseRecords)
		{
			Debug.Log("UNITY|PendingPurchaseRecord:"+p.identifier);
		}
	}
}
