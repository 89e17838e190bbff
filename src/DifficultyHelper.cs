/// <summary>
/// What each difficulty asks of the player.
/// </summary>
public static class DifficultyHelper
{
	/// <summary>
	/// The parking precision, 0 to 100, a parking finish needs: 80 on Normal, 50 on the easier
	/// difficulties.
	/// </summary>
	public static float GetRequiredParkingPrecision(GameDifficulty difficulty)
	{
		return difficulty == GameDifficulty.Normal ? 80 : 50;
	}
}
