using UnityEngine;

public class Achievement
{
	public AchievementName name;
	public bool wasAchieved;
	/// <summary>
	/// Held as object, so value types are boxed when assigned.
	/// </summary>
	public object completionConditionParameter;
	private CompletionCheckDelegate completionChecker;
	readonly string achievementPrefix;

	public Achievement (AchievementName name)
	{
	}

	public Achievement (AchievementName name, object completionParam, CompletionCheckDelegate completionChecker)
	{
	}
}
