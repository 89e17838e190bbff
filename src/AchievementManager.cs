/*
 * Unlocks achievements from the game's statistics. Once the plugin manager is ready, the list of
 * achievements is built, and each one the service already has is marked reached. Each time level
 * statistics are registered, every unreached achievement is checked, and any that is now met is
 * reported at 100 percent. Each checker compares one statistic total with the achievement's boxed
 * parameter.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
	List<Achievement> achievements = new List<Achievement> ();

	/// <summary>
	/// The achievements are built once the plugin manager, which knows the reached ones, is ready.
	/// </summary>
	void Start ()
	{
		// The list stays empty until this event fires, so statistics registered before then unlock
		// nothing.
		PluginManager.PluginManagerIsReadyEvent += InitAchievements;
		StatisticsManager.Instance.LevelStatsRegistered += HandleStatisticsManagerInstanceLevelStatsRegistered;
	}

	void OnDestroy ()
	{
		PluginManager.PluginManagerIsReadyEvent -= InitAchievements;
		// The statistics singleton may already be gone when this object is destroyed, so it is
		// checked before unsubscribing.
		if (StatisticsManager.Instance != null)
			StatisticsManager.Instance.LevelStatsRegistered -= HandleStatisticsManagerInstanceLevelStatsRegistered;
	}

	/// <summary>
	/// The achievements and their conditions on the statistics: finished games, collisions, the
	/// distance driven and three-star runs. One the game service already has stays reached.
	/// </summary>
	void InitAchievements ()
	{
		// Cleared first, so a second ready event rebuilds the list instead of doubling it.
		achievements.Clear ();
		RegisterAchievement (new Achievement (AchievementName.Achievement01, 1, GamesFinished));
		RegisterAchievement (new Achievement (AchievementName.Achievement02, 3, GamesFinished));
		RegisterAchievement (new Achievement (AchievementName.Achievement03, 1, Collisions));
		// The boxed parameter must match the checker's cast. Distance unboxes a float, so this
		// must be 100f, while the counting checkers unbox ints.
		RegisterAchievement (new Achievement (AchievementName.Achievement04, 100f, Distance));
		RegisterAchievement (new Achievement (AchievementName.Achievement05, 1, ThreeStarRuns));
	}

	void RegisterAchievement (Achievement achievement)
	{
		achievement.wasAchieved = PluginManager.IsAchievementReached (achievement.name.ToString ());
		achievements.Add (achievement);
	}

	/// <summary>
	/// Reports the progress; a complete one is reached and is not reported again.
	/// </summary>
	void RegisterAchievement (Achievement achievement, float progress)
	{
		ReportAchievement (achievement.name.ToString (), progress);
		// Marked reached so that later statistics events skip it; a lower progress leaves it open.
		if (progress >= 100)
			achievement.wasAchieved = true;
	}

	public static void ShowAchievements ()
	{
		PluginManager.ShowAchievements ();
	}

	public static void ReportAchievement (string achievementID, float percent)
	{
		Debug.Log ("AchievementManager: " + achievementID + " reached");
		PluginManager.ReportAchievement (achievementID, percent);
	}

	private void HandleStatisticsManagerInstanceLevelStatsRegistered ()
	{
		foreach (Achievement achievement in achievements)
			if (!achievement.wasAchieved && achievement.IsCompleted (StatisticsManager.Instance.CurrentStatistics))
				RegisterAchievement (achievement, 100);
	}

	static bool GamesFinished (Achievement achievement, StatisticsManager.Statistics stats)
	{
		return stats.gameStatTotal.gamesFinished >= (int)achievement.completionConditionParameter;
	}

	static bool Collisions (Achievement achievement, StatisticsManager.Statistics stats)
	{
		return stats.gameStatTotal.collisions >= (int)achievement.completionConditionParameter;
	}

	static bool Distance (Achievement achievement, StatisticsManager.Statistics stats)
	{
		float distance = 0;
		// Car distances of 60 and 45 sum to 105, which meets the 100 of Achievement04.
		foreach (StatisticsManager.CarStats car in stats.carStats)
			distance += car.distance;
		return distance >= (float)achievement.completionConditionParameter;
	}

	static bool ThreeStarRuns (Achievement achievement, StatisticsManager.Statistics stats)
	{
		int runs = 0;
		// Three-star runs are summed over all levels, so a single run on any level already meets
		// Achievement05.
		foreach (StatisticsManager.LevelStatTotals level in stats.levelsStats)
			runs += level.starCount3Runs;
		return runs >= (int)achievement.completionConditionParameter;
	}
}
