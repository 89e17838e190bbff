using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Every leaderboard, achievement and rank call returns at once. Callers never get GetWorldRank
/// success or fail events from this class as shown.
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
		return;
	}
	

	/// <summary>
	/// Protected so subclasses can report rank results through the event.
	/// </summary>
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
		return;
	}
	
	private void ResetAchievementsCompleted()
	{
		return;
	}
	
	private void RecivedWorldRank(string leaderboardId, int rank, long score)
	{
		return;
	}
	
	private void FailToReciveWorldRank(string error, string error2)
	{
		return;
	}

	public void Initialize(Transform parent)
	{
		return;
	}

	private void serviceNotReadyHandler(string error)
	{
		return;
	}
	
	private void serviceReadyHandler()
	{
		return;
	}

	public void Initialize()
	{
		return;
	}

	public void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		return ;	
	}
	
	public void ReportScore(int score, string leaderboardId)
	{
		return ;
	}
	
	public void GetWorldRank(string leaderboardId)
	{
		return;
	}
	
	public void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		return ;	
	}
	
	public void ReportAchievement(string achevemenetId, float percent)
	{
		return ;
	}
	
	public void ResetAchievements()
	{
		return ;
	}
	
	public void ShowAchievements()
	{
		return ;	
	}
	
	
	 
	void OnApplicationPause(bool pause)
	{
		return;
	}
}
