/// <summary>
/// Scales a level's star time thresholds by the multiplier of its difficulty. Kids, Fun and Baby
/// use their public multipliers, and any other difficulty uses 1. The constructor stores the newest
/// instance in a static field.
/// </summary>
public class LevelSettingsModifierManager
{
	private static LevelSettingsModifierManager instance;
	//other modes:
	public float kidsTimeMultiplier;

	public float funTimeMultiplier;
	public float babyTimeMultiplier;
	private float modeTimeMultiplier;

	public LevelSettingsModifierManager ()
	{
		instance = this;
	}

	/// <summary>
	/// Normal keeps the level's times; the other difficulties multiply them.
	/// </summary>
	private void InitMultiplier (GameDifficulty mode)
	{
		switch (mode) {
		case GameDifficulty.Kids:
			modeTimeMultiplier = kidsTimeMultiplier;
			break;
		case GameDifficulty.Fun:
			modeTimeMultiplier = funTimeMultiplier;
			break;
		case GameDifficulty.Baby:
			modeTimeMultiplier = babyTimeMultiplier;
			break;
		default:
			modeTimeMultiplier = 1;
			break;
		}
	}

	/// <summary>
	/// The level's star times for its difficulty.
	/// </summary>
	public void ApplyTimeLimits (LevelDataManager.LevelSettings settings)
	{
		InitMultiplier (settings.gameDifficulty);
		// The times are scaled in place, so applying this twice scales them twice: 30 at a Kids
		// multiplier of 1.5 gives 45, then 67.5.
		for (int i = 0; i < settings.timeThresholds.Length; i++)
			settings.timeThresholds [i] *= modeTimeMultiplier;
		UnityEngine.Debug.Log ("LevelSettingsModifierManager: " + settings.gameDifficulty + " star times " +
			string.Join (" ", System.Array.ConvertAll (settings.timeThresholds, t => t.ToString ("F1", System.Globalization.CultureInfo.InvariantCulture))));
	}
}
