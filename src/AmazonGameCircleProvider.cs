/*
 * Keeps a local set of completed achievement IDs so that finished ones are not sent again.
 * Initialize creates the set, hooks the GameCircleClient static events and calls Init. Once the
 * service is ready, the unlocked achievements it returns fill the set. loginInProgress is true
 * from Init until the service reports ready or not ready, and a pause in that window raises
 * FalseBackFromBackgroundEvent. The Show calls raise the same event before opening a GameCircle
 * screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Amazon GameCircle wrapper for leaderboards, achievements and world rank; its results come back
/// as events.
/// </summary>
public class AmazonGameCircleProvider : MonoBehaviour
{
	private bool loginInProgress;
	private HashSet<String> completeAchievements;

	public event AdActionString GetWorldRankSucesfullEvent;
	
	public event AdAction GetWorldRankFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;

	private void OnFalseBackFromBackground()
	{
		if(FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}
	

	protected void OnGetWorldRankSucesfull(string score)
	{
		if(GetWorldRankSucesfullEvent != null)
			GetWorldRankSucesfullEvent(score);
	}
	
	protected void OnGetWorldRankFail()
	{
		if(GetWorldRankFailEvent != null)
			GetWorldRankFailEvent();
	}

	private void GetAchievementList(List<AGSAchievement> achievementList)
	{
		foreach (AGSAchievement achievement in achievementList)
			if (achievement.isUnlocked)
				completeAchievements.Add(achievement.id);
	}
	
	private void ResetAchievementsCompleted()
	{
		// After a reset, every achievement can be reported again.
		completeAchievements.Clear();
	}
	
	private void RecivedWorldRank(string leaderboardId, int rank, long score)
	{
		// Only the rank goes out, as text: rank 12 with any score sends "12". The leaderboard ID
		// and the score are dropped.
		OnGetWorldRankSucesfull(rank.ToString());
	}
	
	private void FailToReciveWorldRank(string leaderboardId, string error)
	{
		OnGetWorldRankFail();
	}

	public void Initialize(Transform parent)
	{
		transform.parent = parent;
		Initialize();
	}

	private void serviceNotReadyHandler(string error)
	{
		loginInProgress = false;
	}
	
	private void serviceReadyHandler()
	{
		loginInProgress = false;
		// Achievements are requested only once the service is ready; GetAchievementList then fills
		// completeAchievements from the reply.
		GameCircleClient.RequestAchievements();
	}

	public void Initialize()
	{
		// Must run before ReportAchievement, which reads this set.
		completeAchievements = new HashSet<String>();
		GameCircleClient.ServiceReadyEvent += serviceReadyHandler;
		GameCircleClient.ServiceNotReadyEvent += serviceNotReadyHandler;
		GameCircleClient.AchievementsLoadedEvent += GetAchievementList;
		GameCircleClient.AchievementsResetEvent += ResetAchievementsCompleted;
		GameCircleClient.LocalPlayerScoreLoadedEvent += RecivedWorldRank;
		GameCircleClient.LocalPlayerScoreFailedEvent += FailToReciveWorldRank;
		loginInProgress = true;
		GameCircleClient.Init();
	}

	/// <summary>
	/// timeScope is not used; GameCircle is asked for the leaderboard by its ID alone.
	/// </summary>
	public void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		OnFalseBackFromBackground();
		GameCircleClient.ShowLeaderboard(leaderboardId);
	}
	
	public void ReportScore(int score, string leaderboardId)
	{
		GameCircleClient.SubmitScore(leaderboardId, score);
	}
	
	public void GetWorldRank(string leaderboardId)
	{
		GameCircleClient.RequestLocalPlayerScore(leaderboardId);
	}
	
	public void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		OnFalseBackFromBackground();
		GameCircleClient.ShowLeaderboards();
	}
	
	/// <summary>
	/// Reports of an achievement already completed are skipped; one reported at 100 percent is
	/// completed.
	/// </summary>
	public void ReportAchievement(string achevemenetId, float percent)
	{
		if (completeAchievements.Contains(achevemenetId))
			return ;
		// The ID is marked before the update is sent. Reporting 50 sends it without marking it;
		// reporting 100 marks it and sends it; any later report for it returns early.
		if (percent >= 100)
			completeAchievements.Add(achevemenetId);
		GameCircleClient.UpdateAchievementProgress(achevemenetId, percent);
	}
	
	public void ResetAchievements()
	{
		GameCircleClient.ResetAchievements();
	}
	
	public void ShowAchievements()
	{
		OnFalseBackFromBackground();
		GameCircleClient.ShowAchievements();
	}
	
	
	 
	/// <summary>
	/// A pause while signing in is the sign-in screen's, not a real trip to the background.
	/// </summary>
	void OnApplicationPause(bool pause)
	{
		if (pause && loginInProgress)
			OnFalseBackFromBackground();
	}
}
