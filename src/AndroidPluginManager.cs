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
	public override void Initialize() {}
	public override void ShowBanner(BannerParameters bannerParameters) {}
	
	public override void ShowBannerWithVariant(string bannerVariant, BannerParameters bannerParameters) {}
	
	/////// Banner methods
	/// <summary>
	/// Hides the banner.
	/// </summary>
	public override void HideBanner() {}
	
	/// <summary>
	/// Lock work any adse;
	/// </summary>
	public override void BlockAllAds() {}
	
	/// <summary>
	/// Unlocks work any ads.
	/// </summary>
	public override void UnlockAllAds() {}
	
	/// <summary>
	/// Gps manager functions.
	/// </summary>
	/// <param name='leaderboardId'>
	/// Leaderboard identifier.
	/// </param>
	public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope) {}
	
	public override void ShowLeaderboards(LeaderboardTimeScope timeScope) {}

	public override void ReportAchievement (string achievementId, float percent) {}

	public override void ResetAchievements() {}

	public override void ShowAchievements() {}

	//Same implementation for all platforms.
	public override void ReportScore (int score, string leaderboardId) {}
	/// <summary>
	/// The answer comes later through the GPS provider's rank events, not as a return value.
	/// </summary>
	public override void GetWorldRank(string leaderboard) {}

	/// <summary>
	/// Inits the inapps.
	/// </summary>
	/// <param name='keys'>
	/// Keys.
	/// </param>
	public override void InitInapps(string[] keys) {}
	
	/// <summary>
	/// Buies the inapp.
	/// </summary>
	/// <param name='key'>
	/// Product ID.
	/// </param>
	public override void BuyInapp(string key) {}
	
	/// <summary>
	/// Opens specified app in app store.
	/// </summary>
	/// <param name='appId'>
	/// Id of an app.
	/// </param>
	public override void DisplayAppInStore(string appId) {}

	/// <summary>
	/// Restores the inapps.
	/// </summary>
	public override void RestoreInapps() {}

    public override void ShowPopup(string title, string message, string[] buttons) { }

    public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete) { }

    public override void ShowUpdatePopup() { }

    /// <summary>
    /// An empty body on Android; it exists only to satisfy the base class.
    /// </summary>
    public override void GetChallengeCounts() {}

//events.
#region Banner events
	public void OnBannerHide() {}
	/// <summary>
	/// Forwarded from the current banner provider, so the game can fill or free the space kept for
	/// the banner.
	/// </summary>
	public void OnBannerIsNotShown() {}
#endregion
#region Launch methods
	/// <summary>
	/// Utility providers without IAdsProvider (etcetera, GPS, billing) start here, separately from
	/// the ad providers.
	/// </summary>
	protected override void InitUtilityProviders() {}
	protected override void InitAdProviders() {}
#endregion

#region Overrided parent methods
	/// <summary>
	/// Marks the next return from the background as caused by our own native screen, so it does not
	/// count as a resume.
	/// </summary>
	private void BlockBackFromBackground() {}

    private void InitPlist() { }
#endregion
}
