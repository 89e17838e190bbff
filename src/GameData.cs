/// <summary>
/// The keys of the game's stored values.
/// </summary>
public static class GameData
{
	public const string GOLD_STAR_VALUE = "GoldStarValue";
}
