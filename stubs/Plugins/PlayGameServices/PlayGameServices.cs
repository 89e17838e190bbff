// Stand-in for the Play Game Services plugin (a game service, not rebuilt): the player signs in,
// and the service keeps the player's best score per leaderboard and the unlocked achievements,
// from one run to the next (in the player prefs, under "PlayGameServices."). Its screens only log;
// answers come a frame later through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sign-in here always succeeds and reads the kept scores and achievements back from the player
/// prefs; SignInFailedEvent is never raised, unlike Google's service, where signing in can fail.
/// Every method that reads or changes scores or achievements uses the collections SignIn builds, so
/// SignIn must run first. Scores and unlocks stay on this device only, where the real service keeps
/// them on Google's servers for the player's other devices too.
/// </summary>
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

public static class GPGEvents
{
	public static event Action<string> SignedInEvent;
	public static event Action<string> SignInFailedEvent;
	public static event Action<List<GPGAchievementMetadata>> AchievementsLoadedEvent;
	public static event Action AchievementsResetEvent;
	public static event Action<List<GPGScore>> ScoresLoadedEvent;
	public static event Action<string, string> ScoresFailedEvent;

	internal static void Answer(Action answer)
	{
		SdkAnswers.Later(answer);
	}

	internal static void SignedIn() { if (SignedInEvent != null) SignedInEvent("player"); }
	internal static void AchievementsLoaded(List<GPGAchievementMetadata> list) { if (AchievementsLoadedEvent != null) AchievementsLoadedEvent(list); }
	internal static void AchievementsReset() { if (AchievementsResetEvent != null) AchievementsResetEvent(); }
	internal static void ScoresLoaded(List<GPGScore> list) { if (ScoresLoadedEvent != null) ScoresLoadedEvent(list); }
	internal static void ScoresFailed(string leaderboardId, string error) { if (ScoresFailedEvent != null) ScoresFailedEvent(leaderboardId, error); }
}

public static class GPGPlugin
{
	static Dictionary<string, long> bestScores;
	static HashSet<string> unlocked;

	public static void SignIn()
	{
		bestScores = new Dictionary<string, long>();
		foreach (string entry in PlayerPrefs.GetString("PlayGameServices.scores").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			bestScores[entry.Substring(0, entry.LastIndexOf('='))] = long.Parse(entry.Substring(entry.LastIndexOf('=') + 1));
		unlocked = new HashSet<string>(PlayerPrefs.GetString("PlayGameServices.achievements").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
		Debug.Log("PlayGameServices: signed in");
		GPGEvents.Answer(GPGEvents.SignedIn);
	}

	public static void LoadAchievements()
	{
		List<GPGAchievementMetadata> list = new List<GPGAchievementMetadata>();
		foreach (string id in unlocked)
			list.Add(new GPGAchievementMetadata { achievementId = id, completed = true });
		GPGEvents.Answer(() => GPGEvents.AchievementsLoaded(list));
	}

	public static void SubmitScore(string leaderboardId, long score)
	{
		long best;
		if (!bestScores.TryGetValue(leaderboardId, out best) || score > best)
			bestScores[leaderboardId] = score;
		Save();
		Debug.Log("PlayGameServices: score " + score + " submitted to " + leaderboardId);
	}

	/// <summary>The player is the only one on the service's boards, so a kept score ranks first.</summary>
	public static void LoadPlayerScore(string leaderboardId)
	{
		long best;
		if (bestScores.TryGetValue(leaderboardId, out best))
			GPGEvents.Answer(() => GPGEvents.ScoresLoaded(new List<GPGScore> { new GPGScore { leaderboardId = leaderboardId, value = best, rank = 1 } }));
		else
			GPGEvents.Answer(() => GPGEvents.ScoresFailed(leaderboardId, "no score"));
	}

	public static void ShowLeaderboard(string leaderboardId)
	{
		long best;
		bestScores.TryGetValue(leaderboardId, out best);
		Debug.Log("PlayGameServices: leaderboard " + leaderboardId + " shown, best " + best);
	}

	public static void ShowLeaderboards()
	{
		Debug.Log("PlayGameServices: leaderboards shown (" + bestScores.Count + " with scores)");
	}

	public static void UnlockAchievement(string achievementId)
	{
		unlocked.Add(achievementId);
		Save();
		Debug.Log("PlayGameServices: achievement " + achievementId + " unlocked");
	}

	public static void ResetAchievements()
	{
		unlocked.Clear();
		Save();
		GPGEvents.Answer(GPGEvents.AchievementsReset);
	}

	static void Save()
	{
		List<string> scores = new List<string>();
		foreach (KeyValuePair<string, long> pair in bestScores)
			scores.Add(pair.Key + "=" + pair.Value);
		PlayerPrefs.SetString("PlayGameServices.scores", string.Join(";", scores));
		PlayerPrefs.SetString("PlayGameServices.achievements", string.Join(";", unlocked));
	}

	public static void ShowAchievements()
	{
		Debug.Log("PlayGameServices: achievements shown (" + unlocked.Count + " unlocked)");
	}
}
