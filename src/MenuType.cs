/// <summary>
/// What a menu is for.
/// </summary>
public enum MenuType
{
	Default,
	LevelLoading
}
