/// <summary>
/// Constants the game's scripts share.
/// </summary>
public static class GlobalConsts
{
	/// <summary>
	/// Build index of the scene the game starts in.
	/// </summary>
	public const int DEFAULT_LEVEL = 0;
}
