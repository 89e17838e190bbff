/// <summary>
/// The menu that ends a played game, the finish menu of a level.
/// </summary>
public class GameMenu : Menu
{
}
