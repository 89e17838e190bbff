// Stand-in for the Play Game Services plugin (a game service, not rebuilt): the player signs in,
// and the service keeps the player's best score per leaderboard and the unlocked achievements,
// from one run to the next (in the player prefs, under "PlayGameServices."). Its screens only log;
// answers come a frame later through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GPGScore
{
	public string leaderboardId;
	public long value;
	public long rank;
}

public class GPGAchievementMetadata
{
	public string achievementId;
	public bool completed;
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	public static event Action<string> authenticationFailedEvent;
	public static event Action<List<GPGAchievementMetadata>> achievementsLoadedEvent;
	public static event Action achievementsResetEvent;
	public static event Action<List<GPGScore>> loadScoresSucceededEvent;
	public static event Action<string, string> loadScoresFailedEvent;

	internal static void Answer(Action answer)
	{
		SdkAnswers.Later(answer);
	}

	internal static void SignedIn() { if (authenticationSucceededEvent != null) authenticationSucceededEvent("player"); }
	internal static void AchievementsLoaded(List<GPGAchievementMetadata> list) { if (achievementsLoadedEvent != null) achievementsLoadedEvent(list); }
	internal static void AchievementsReset() { if (achievementsResetEvent != null) achievementsResetEvent(); }
	internal static void ScoresLoaded(List<GPGScore> list) { if (loadScoresSucceededEvent != null) loadScoresSucceededEvent(list); }
	internal static void ScoresFailed(string leaderboardId, string error) { if (loadScoresFailedEvent != null) loadScoresFailedEvent(leaderboardId, error); }
}

public static class PlayGameServices
{
	static Dictionary<string, long> bestScores;
	static HashSet<string> unlocked;

	public static void authenticate()
	{
		bestScores = new Dictionary<string, long>();
		foreach (string entry in PlayerPrefs.GetString("PlayGameServices.scores").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			bestScores[entry.Substring(0, entry.LastIndexOf('='))] = long.Parse(entry.Substring(entry.LastIndexOf('=') + 1));
		unlocked = new HashSet<string>(PlayerPrefs.GetString("PlayGameServices.achievements").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		Debug.Log("PlayGameServices: signed in");
		GPGManager.Answer(GPGManager.SignedIn);
	}

	public static void loadAchievements()
	{
		List<GPGAchievementMetadata> list = new List<GPGAchievementMetadata>();
		foreach (string id in unlocked)
			list.Add(new GPGAchievementMetadata { achievementId = id, completed = true });
		GPGManager.Answer(() => GPGManager.AchievementsLoaded(list));
	}

	public static void submitScore(string leaderboardId, long score)
	{
		long best;
		if (!bestScores.TryGetValue(leaderboardId, out best) || score > best)
			bestScores[leaderboardId] = score;
		Save();
		Debug.Log("PlayGameServices: score " + score + " submitted to " + leaderboardId);
	}

	/// <summary>The player is the only one on the service's boards, so a kept score ranks first.</summary>
	public static void loadPlayerScore(string leaderboardId)
	{
		long best;
		if (bestScores.TryGetValue(leaderboardId, out best))
			GPGManager.Answer(() => GPGManager.ScoresLoaded(new List<GPGScore> { new GPGScore { leaderboardId = leaderboardId, value = best, rank = 1 } }));
		else
			GPGManager.Answer(() => GPGManager.ScoresFailed(leaderboardId, "no score"));
	}

	public static void showLeaderboard(string leaderboardId)
	{
		long best;
		bestScores.TryGetValue(leaderboardId, out best);
		Debug.Log("PlayGameServices: leaderboard " + leaderboardId + " shown, best " + best);
	}

	public static void showLeaderboards()
	{
		Debug.Log("PlayGameServices: leaderboards shown (" + bestScores.Count + " with scores)");
	}

	public static void unlockAchievement(string achievementId)
	{
		unlocked.Add(achievementId);
		Save();
		Debug.Log("PlayGameServices: achievement " + achievementId + " unlocked");
	}

	public static void resetAchievements()
	{
		unlocked.Clear();
		Save();
		GPGManager.Answer(GPGManager.AchievementsReset);
	}

	static void Save()
	{
		List<string> scores = new List<string>();
		foreach (KeyValuePair<string, long> pair in bestScores)
			scores.Add(pair.Key + "=" + pair.Value);
		PlayerPrefs.SetString("PlayGameServices.scores", string.Join(";", scores));
		PlayerPrefs.SetString("PlayGameServices.achievements", string.Join(";", unlocked));
	}

	public static void showAchievements()
	{
		Debug.Log("PlayGameServices: achievements shown (" + unlocked.Count + " unlocked)");
	}
}
