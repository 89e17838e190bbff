using UnityEngine;

public class Achievement
{
	public AchievementName name;
	public bool wasAchieved;
	public object completionConditionParameter;
	private CompletionCheckDelegate completionChecker;
	readonly string achievementPrefix;

	public Achievement (AchievementName name)
	{
		this.name = name;
	}

	public Achievement (AchievementName name, object completionParam, CompletionCheckDelegate completionChecker)
	{
		this.name = name;
		this.completionConditionParameter = completionParam;
		this.completionChecker = completionChecker;
	}

	/// <summary>
	/// Whether the statistics meet the achievement's condition; one without a condition is never
	/// reached by them.
	/// </summary>
	public bool IsCompleted (StatisticsManager.Statistics stats)
	{
		return completionChecker != null && completionChecker (this, stats);
	}
}
