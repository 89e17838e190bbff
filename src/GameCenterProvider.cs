using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class GameCenterProvider : MonoBehaviour
{
	#region Data members
	private bool loginInProgress;
	
	private HashSet<string> completeAchievements;
	#endregion
	
	#region Events
	public event AdActionDoubleString   GetWorldRankWithLeaderboardKeyEvent;
	public event AdActionDoubleString   GetBestRankWithLeaderboardEvent;
	
	public event AdActionString 		GetWorldRankSucesfullEvent;
	public event AdAction				GetWorldRankFailEvent;
	
	public event AdAction               FalseBackFromBackgroundEvent;

	public event AdActionString 		GetBestRankSuccessEvent;
	public event AdAction               GetBestRankFailEvent;
	#endregion

	#region C-sharp methods
	void OnFalseBackFromBackground(){
		if(FalseBackFromBackgroundEvent != null) {
			FalseBackFromBackgroundEvent();
		}
	}
	
	protected void OnGetWorldRankSucesfull(string score, string leaderboard){
		if (GetWorldRankSucesfullEvent != null) {
			GetWorldRankSucesfullEvent(score);
		}
	}

	protected void OnGetWorldRankFail(){
		if (GetWorldRankFailEvent != null) {
			GetWorldRankFailEvent();
		}
	}
	
	protected void OnGetBestRankSuccess(string score, string leaderboard){
		if (null!=GetBestRankSuccessEvent) {
			GetBestRankSuccessEvent(score);
		}
	}
	
	protected void OnGetBestRankFail(){
		if (null!=GetBestRankFailEvent) {
			GetBestRankFailEvent();
		}
	}
	

	void GetBestScoreList(List<GameCenterScore> scores)
	{
		foreach (GameCenterScore score in scores)
		{
			OnGetBestRankSuccess(score.GetValue().ToString(), score.GetLeaderboardID());
		}
	}
	
	void GetAchievementList(List<GameCenterAchievement> achievementList)
	{
		foreach (GameCenterAchievement achievement in achievementList)
		{
			if (achievement.PercentComplete < Mathf.Epsilon)
			{
				continue;
			}
			
			completeAchievements.Add(achievement.Identifier);
		}
	}
	
	void ResetAchievementsCompleted()
	{
		foreach (string achievement in completeAchievements)
		{
			ReportAchievement(achievement, 0);
		}
		completeAchievements.Clear();
	}
	
	void RecivedWorldRank(List<GameCenterScore> scores)
	{
	}
	
	void FailToReciveWorldRank(string error)
	{
	}
	#endregion

	#region Public API
	public void Initialize(Transform parent)
	{
		transform.parent = parent;
		Initialize();
	}
		
	public void Initialize()
	{
		loginInProgress = false;
		
		completeAchievements = new HashSet<string>();
	}
	
	public void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_ShowLeaderboard(leaderboardId, GameCenterLeaderboardTimeScope.AllTime.ToString());
		#endif
		
		#if UNITY_EDITOR
		PLDebug.LogGUI("ShowLeaderboard. LeaderboardId = " + leaderboardId + ". Time scope = " + timeScope);
		#endif
	}
	
	public void ReportScore(int score, string leaderboardId)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_ReportScore(score, leaderboardId);
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("ReportScore. Score = " + score + ". Leaderboard id = " + leaderboardId);
		#endif
	}
	
	public void GetWorldRank(string leaderboardId)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_GetWorldRank(leaderboardId);
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("GetWorldRank. Leaderboard Id = " + leaderboardId);
		#endif
	}
	
	public void ShowLeaderboards(LeaderboardTimeScope timeScope)
	{
		#if UNITY_EDITOR
		Debug.Log("ShowLeaderboards. Time scope = " + timeScope);
		#endif
	}
	
	public void GetLeaderboardBestScore(string leaderboardId ,LeaderboardTimeScope timeScope)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_GetLeaderboardBestScore(leaderboardId, GameCenterLeaderboardTimeScope.AllTime.ToString());
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("GetLeaderboardBestScore. Time scope = " + timeScope);
		#endif
	}
	
	public void ReportAchievement(string achevemenetId, float percent)
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_ReportAchievement(achevemenetId, percent);
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("ReportAchievement. Id = " + achevemenetId + ". Percent = " + percent);
		#endif
	}
	
	public void ResetAchievements()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_ResetAchievements();
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("ResetAchievements");
		#endif
	}
	
	public void ShowAchievements()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		GC_ShowAchievements();
		#endif
		
		#if UNITY_EDITOR
		Debug.Log("ShowAchievements");
		#endif
	}
	#endregion
	
	#region Unity
	void OnApplicationPause(bool pause)
	{
	}
	#endregion

	#region Imports iOS
#if UNITY_IPHONE && !UNITY_EDITOR
	[DllImport ("__Internal")]
	private static extern void GC_ShowLeaderboard(string leaderboardId, string timeScope);

	[DllImport ("__Internal")]
	private static extern void GC_ReportScore(int score, string leaderboardId);

	[DllImport ("__Internal")]
	private static extern void GC_GetWorldRank(string leaderboardId);

	[DllImport ("__Internal")]
	private static extern void GC_GetLeaderboardBestScore(string leaderboardId, string timeScope);

	[DllImport ("__Internal")]
	private static extern void GC_ReportAchievement(string achevemenetId, float percent);

	[DllImport ("__Internal")]
	private static extern void GC_ResetAchievements();

	[DllImport ("__Internal")]
	private static extern void GC_ShowAchievements();
#endif
	#endregion
}
