using ex2D.util;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Google Play Game Services wrapper for leaderboards, achievements and world rank; its results
/// come back as events.
/// </summary>
public class AndroidGPSProvider : MonoBehaviour
{
	//Internal variables

	bool loginInProgress = false;
	
	//Keep achievements ID completed on thie device.
	private HashSet<string> completeAchievements;
	
	/// <summary>
	/// The rank arrives as a string, so the listener has to parse it if it needs a number.
	/// </summary>
	public event AdActionString GetWorldRankSucesfullEvent;
	public event AdAction GetWorldRankFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	
	//Events firering.
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	protected void OnGetWorldRankSucesfull(string score) { if(GetWorldRankSucesfullEvent != null) GetWorldRankSucesfullEvent(score); }
	protected void OnGetWorldRankFail() { if(GetWorldRankFailEvent != null) GetWorldRankFailEvent(); }

#region GPS stuff methods

	/// <summary>
	/// Fills the set of achievements already completed on this device, so those reports can be
	/// skipped.
	/// </summary>
	private void GetAchievementList(List<GPGAchievementMetadata> achievementList) {}

	private void ResetAchievementsCompleted() {}

	private void FailToReciveWorldRank(string error) {}
#endregion

	//GPS Initializing.
	public void Initialize(Transform parent, string[] ids){}
	public void Initialize(string[] ids) {} 

	void RecivedWorldRank(List<GPGScore> scoreList) {}

	/// <summary>
	/// Two-argument overload kept beside the one-argument handler, because callbacks arrive with
	/// different parameter counts.
	/// </summary>
	void FailToReciveWorldRank(string error, string error2) {}

	void serviceNotReadyHandler(string error) {}

	void serviceReadyHandler(string param) {}


	public void ShowLeaderboard(string leaderboardId, LeaderboardTimeScope timeScope) {}
	
	
	public void ReportScore(int score, string leaderboardId) {}
	
	public void GetWorldRank(string leaderboardId) {}
	
	public void ShowLeaderboards(LeaderboardTimeScope timeScope) {}
	
	public void ReportAchievement (string achievementId, float percent) {}
	
	public void ResetAchievements() {}
	
	public void ShowAchievements() {}


	#region MonoBehaviour lifecircle

   	/// <summary>
   	/// Raises FalseBackFromBackground so the game does not treat a return from the sign-in or
   	/// leaderboard UI as a real resume.
   	/// </summary>
   	void OnApplicationPause(bool pause) {}
	#endregion
}
