/*
 * A platform plugin manager whose social, store and utility methods do nothing or only log. Its
 * provider setup depends on whether socProvider is a PluginGooglePlayProvider. With one, that
 * provider becomes the only utility provider, the base ad providers are skipped, and the
 * leaderboard parameters are logged at Initialize. Without one, the base setup runs. Ads and
 * more-games requests go straight to the provider of their tag.
 */
using UnityEngine;

public class WPPluginManager : PlatformPluginManager
{
    public WPPluginManager() { }

    public override void Initialize()
    {
        InitParams();
        base.Initialize();
    }

    // ISoCProvider methods
    public override void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope) { }

    public override void ShowLeaderboards(LeaderboardTimeScope timeScope) { }

    public override void ReportAchievement(string achievementId, float percent) { }

    public override void ResetAchievements() { }

    public override void ShowAchievements() { }

    public override void ReportScore(int score, string leaderboardId) { }
    public override void GetWorldRank(string leaderboard) { }

    // IStoreProvider methods
    public override void InitInapps(string[] keys) { Debug.Log("IStoreProvider.InitInapps()"); }
    public override void BuyInapp(string key) { Debug.Log("IStoreProvider.BuyInapp(" + key + ")"); }
    public override void DisplayAppInStore(string appId) { }
    public override void RestoreInapps() { }

    // IUtilityProvider methods
    public override void ShowPopup(string title, string message, string[] buttons) { }
    public override void ShowPrompt(string title, string message, string[] placeHolders, bool autocomplete) { }

    public override void ShowUpdatePopup() { }
	public override void GetChallengeCounts() {  }
	private void InitParams()
	{
		#region Params
        // This only logs the leaderboard parameters; with any other provider nothing is written.
        PluginGooglePlayProvider googlePlugin = socProvider as PluginGooglePlayProvider;
		if (googlePlugin != null)
		{
			Debug.Log("leader = " + Params.leaderboardIdentifier);
			Debug.Log("dataLength = " + Params.leaderboardID.Length);
			foreach(var d in Params.leaderboardID)
			{
				Debug.Log(d.Key + "=" + d.Value);
			}
		}
		#endregion
	}

    protected override void InitUtilityProviders()
    {
        PluginGooglePlayProvider googlePlugin = socProvider as PluginGooglePlayProvider;
        if(googlePlugin)
        {
            // The Google Play provider becomes the only entry of utilityProviders, replacing the
            // list the base class would build.
            this.utilityProviders = new IUtilityProvider[] { googlePlugin };
        }
        else
        {
            base.InitUtilityProviders();
        }
    }

    protected override void InitAdProviders()
    {
        PluginGooglePlayProvider googlePlugin = socProvider as PluginGooglePlayProvider;
        // With the Google Play provider, this method sets up no ad providers at all.
        if(!googlePlugin)
        {
            base.InitAdProviders();
        }
    }

    /// <summary>
    /// Ads go to the provider of the ad's tag; without the platform's providers none is shown.
    /// </summary>
    protected override bool TryShowAd(Ad ad)
    {
        return ShowByProvider(ad, null);
    }

    protected override bool TryShowMoreGames(Ad ad)
    {
        return ShowMoreGamesByProvider(ad);
    }

    /// <summary>
    /// On this platform, achievements are never reported as reached and the app link is always
    /// empty.
    /// </summary>
    public override bool IsAchievementReached(string achievementId) { return false; }
    public override string GetAppLink() { return ""; }
}
