using UnityEngine;

public class AchievementManager : MonoBehaviour
{
	void InitAchievements ()
	{
	}

	void RegisterAchievement (Achievement achievement)
	{
	}

	void RegisterAchievement (Achievement achievement, float progress)
	{
	}

	public static void ShowAchievements ()
	{
	}

	/// <summary>
	/// Static, so other code can report progress without holding a manager reference.
	/// </summary>
	public static void ReportAchievement (string achievementID, float percent)
	{
	}

	private void HandleStatisticsManagerInstanceLevelStatsRegistered ()
	{
	}
}
