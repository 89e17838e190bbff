public class LevelSettingsModifierManager
{
	private static LevelSettingsModifierManager instance;
	//other modes:
	public float kidsTimeMultiplier;

	public float funTimeMultiplier;
	public float babyTimeMultiplier;
	private float modeTimeMultiplier;

	/// <summary>
	/// Each construction overwrites the static instance, so the newest object wins.
	/// </summary>
	public LevelSettingsModifierManager ()
	{
		instance = this;
	}

	private void InitMultiplier (GameDifficulty mode)
	{
	}
}
