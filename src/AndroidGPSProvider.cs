/*
 * Connects the game to the Google Play Games plugin for sign-in, leaderboards, scores and
 * achievements. Initialize creates the set of completed achievements, subscribes handlers to the
 * plugin's events and starts sign-in. A successful sign-in loads the achievements, and their
 * completed ids fill the set that ReportAchievement and IsAchievementReached read. A world-rank
 * request ends in the success event with a rank string or in the fail event. Calls that open a
 * native screen raise FalseBackFromBackgroundEvent first.
 */
using ex2D.util;
using UnityEngine;
using System.Collections.Generic;

public class AndroidGPSProvider : MonoBehaviour
{
	//Internal variables

	bool loginInProgress = false;
	
	//Keep achievements ID completed on thie device.
	private HashSet<string> completeAchievements;
	
	public event AdActionString GetWorldRankSucesfullEvent;
	public event AdAction GetWorldRankFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	
	//Events firering.
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	protected void OnGetWorldRankSucesfull(string score) { if(GetWorldRankSucesfullEvent != null) GetWorldRankSucesfullEvent(score); }
	protected void OnGetWorldRankFail() { if(GetWorldRankFailEvent != null) GetWorldRankFailEvent(); }

#region GPS stuff methods

	/// <summary>
	/// Adds the id of each completed achievement; achievements that are not complete are never
	/// removed from the set here.
	/// </summary>
	private void GetAchievementList(List<GPGAchievementMetadata> achievementList)
	{
		foreach (GPGAchievementMetadata achievement in achievementList)
			if (achievement.completed)
				completeAchievements.Add(achievement.achievementId);
	}

	/// <summary>
	/// After a reset the set is empty, so ReportAchievement unlocks those achievements again.
	/// </summary>
	private void ResetAchievementsCompleted()
	{
		completeAchievements.Clear();
	}

	private void FailToReciveWorldRank(string error)
	{
		OnGetWorldRankFail();
	}
#endregion

	//GPS Initializing.
	public void Initialize(Transform parent, string[] ids)
	{
		transform.parent = parent;
		Initialize(ids);
	}
	public void Initialize(string[] ids)
	{
		// The set must exist before any handler below fires. ReportAchievement needs it, while
		// IsAchievementReached returns false as long as it is null.
		completeAchievements = new HashSet<string>();
		GPGEvents.SignedInEvent += serviceReadyHandler;
		GPGEvents.SignInFailedEvent += serviceNotReadyHandler;
		GPGEvents.AchievementsLoadedEvent += GetAchievementList;
		GPGEvents.AchievementsResetEvent += ResetAchievementsCompleted;
		GPGEvents.ScoresLoadedEvent += RecivedWorldRank;
		GPGEvents.ScoresFailedEvent += FailToReciveWorldRank;
		// Set before SignIn, so a pause that comes before the sign-in result raises
		// FalseBackFromBackgroundEvent.
		loginInProgress = true;
		GPGPlugin.SignIn();
	}

	/// <summary>
	/// Whether the achievement is completed for the signed-in player.
	/// </summary>
	public bool IsAchievementReached(string achievementId)
	{
		return completeAchievements != null && completeAchievements.Contains(achievementId);
	}

	/// <summary>
	/// Only the first score's rank is passed on; an empty list counts as a failure.
	/// </summary>
	void RecivedWorldRank(List<GPGScore> scoreList)
	{
		if (scoreList.Count > 0)
			OnGetWorldRankSucesfull(scoreList[0].rank.ToString());
		else
			OnGetWorldRankFail();
	}

	void FailToReciveWorldRank(string leaderboardId, string error)
	{
		FailToReciveWorldRank(error);
	}

	void serviceNotReadyHandler(string error)
	{
		loginInProgress = false;
	}

	/// <summary>
	/// Sign-in succeeded: the achievement list that is requested here arrives in
	/// GetAchievementList.
	/// </summary>
	void serviceReadyHandler(string param)
	{
		loginInProgress = false;
		GPGPlugin.LoadAchievements();
	}


	public void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		OnFalseBackFromBackground();
		GPGPlugin.ShowLeaderboard(leaderboardId);
	}
	
	
	public void ReportScore(int score, string leaderboardId)
	{
		GPGPlugin.SubmitScore(leaderboardId, score);
	}
	
	public void GetWorldRank(string leaderboardId)
	{
		GPGPlugin.LoadPlayerScore(leaderboardId);
	}
	
	public void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		OnFalseBackFromBackground();
		GPGPlugin.ShowLeaderboards();
	}
	
	/// <summary>
	/// A completed achievement is unlocked once; reports of one already completed are skipped.
	/// </summary>
	public void ReportAchievement (string achievementId, float percent)
	{
		// Example: percent 99.5 returns at once. Percent 100 for a new id adds the id and unlocks
		// the achievement, and a second report of that id is skipped.
		if (percent < 100 || completeAchievements.Contains(achievementId))
			return;
		completeAchievements.Add(achievementId);
		GPGPlugin.UnlockAchievement(achievementId);
	}
	
	public void ResetAchievements()
	{
		GPGPlugin.ResetAchievements();
	}
	
	public void ShowAchievements()
	{
		OnFalseBackFromBackground();
		GPGPlugin.ShowAchievements();
	}


	#region MonoBehaviour lifecircle

   	/// <summary>
   	/// Only a pause while sign-in is pending is flagged.
   	/// </summary>
   	void OnApplicationPause(bool pause)
   	{
   		if (pause && loginInProgress)
   			OnFalseBackFromBackground();
   	}
	#endregion
}
