// Stand-in for the Amazon GameCircle client (a game service, not rebuilt): the player signs in,
// and the service keeps the player's best score per leaderboard and the unlocked achievements,
// from one run to the next (in the player prefs, under "GameCircle."). The player is the only one
// on its boards, so a kept score ranks first. Its screens only log; answers come a frame later
// through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AGSAchievement
{
	public string id;
	public bool isUnlocked;
}

public static class GameCircleClient
{
	public static event Action ServiceReadyEvent;
	public static event Action<string> ServiceNotReadyEvent;
	public static event Action<List<AGSAchievement>> AchievementsLoadedEvent;
	public static event Action AchievementsResetEvent;
	/// <summary>Leaderboard id, the player's rank and best score.</summary>
	public static event Action<string, int, long> LocalPlayerScoreLoadedEvent;
	/// <summary>Leaderboard id and the error.</summary>
	public static event Action<string, string> LocalPlayerScoreFailedEvent;

	static Dictionary<string, long> bestScores;
	static HashSet<string> unlocked;

	public static void Init()
	{
		bestScores = new Dictionary<string, long>();
		foreach (string entry in PlayerPrefs.GetString("GameCircle.scores").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			bestScores[entry.Substring(0, entry.LastIndexOf('='))] = long.Parse(entry.Substring(entry.LastIndexOf('=') + 1));
		unlocked = new HashSet<string>(PlayerPrefs.GetString("GameCircle.achievements").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		Debug.Log("GameCircle: signed in");
		SdkAnswers.Later(() => { if (ServiceReadyEvent != null) ServiceReadyEvent(); });
	}

	public static void RequestAchievements()
	{
		List<AGSAchievement> list = new List<AGSAchievement>();
		foreach (string id in unlocked)
			list.Add(new AGSAchievement { id = id, isUnlocked = true });
		SdkAnswers.Later(() => { if (AchievementsLoadedEvent != null) AchievementsLoadedEvent(list); });
	}

	public static void SubmitScore(string leaderboardId, long score)
	{
		long best;
		if (!bestScores.TryGetValue(leaderboardId, out best) || score > best)
			bestScores[leaderboardId] = score;
		Save();
		Debug.Log("GameCircle: score " + score + " submitted to " + leaderboardId);
	}

	/// <summary>Ranks the player's kept best score among the scores on the board: the player's own.</summary>
	public static void RequestLocalPlayerScore(string leaderboardId)
	{
		long best;
		if (!bestScores.TryGetValue(leaderboardId, out best))
		{
			Debug.Log("GameCircle: no score on " + leaderboardId);
			SdkAnswers.Later(() => { if (LocalPlayerScoreFailedEvent != null) LocalPlayerScoreFailedEvent(leaderboardId, "no score"); });
			return;
		}
		int rank = 1;
		Debug.Log("GameCircle: rank " + rank + " on " + leaderboardId + " with " + best);
		SdkAnswers.Later(() => { if (LocalPlayerScoreLoadedEvent != null) LocalPlayerScoreLoadedEvent(leaderboardId, rank, best); });
	}

	public static void ShowLeaderboard(string leaderboardId)
	{
		long best;
		bestScores.TryGetValue(leaderboardId, out best);
		Debug.Log("GameCircle: leaderboard " + leaderboardId + " shown, best " + best);
	}

	public static void ShowLeaderboards()
	{
		Debug.Log("GameCircle: leaderboards shown (" + bestScores.Count + " with scores)");
	}

	/// <summary>An achievement at 100 percent or more is unlocked and kept; less only logs.</summary>
	public static void UpdateAchievementProgress(string achievementId, float percent)
	{
		if (percent < 100)
		{
			Debug.Log("GameCircle: achievement " + achievementId + " at " + percent + "%");
			return;
		}
		unlocked.Add(achievementId);
		Save();
		Debug.Log("GameCircle: achievement " + achievementId + " unlocked");
	}

	public static void ResetAchievements()
	{
		unlocked.Clear();
		Save();
		Debug.Log("GameCircle: achievements reset");
		SdkAnswers.Later(() => { if (AchievementsResetEvent != null) AchievementsResetEvent(); });
	}

	public static void ShowAchievements()
	{
		Debug.Log("GameCircle: achievements shown (" + unlocked.Count + " unlocked)");
	}

	static void Save()
	{
		List<string> scores = new List<string>();
		foreach (KeyValuePair<string, long> pair in bestScores)
			scores.Add(pair.Key + "=" + pair.Value);
		PlayerPrefs.SetString("GameCircle.scores", string.Join(";", scores));
		PlayerPrefs.SetString("GameCircle.achievements", string.Join(";", unlocked));
	}
}
