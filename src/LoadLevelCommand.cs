using UnityEngine;

/// <summary>
/// Loads the named level on press.
/// </summary>
public class LoadLevelCommand : ButtonCommand
{
    public string levelName;

    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Tracks the next level and game mode to load.
/// </summary>
public class LoadNextLevelCommand : LoadLevelCommand
{
    private string levelToLoad;
    private GameMode nextGameMode;

    #region MonoBehaviour
    protected override void Awake()
    {
    }

    private void HandleLevelFinished()
    {
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Restarts the current level.
/// </summary>
public class RetryLevelCommand : ButtonCommand
{
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Restarts the level, with state for the mode menu.
/// </summary>
public class RetryLevelWithModeMenuCommand : ButtonCommand
{
    private string menuName;

    private bool wasOpened;

    #region MonoBehaviour
    protected override void Awake()
    {
    }

    private void OnDestroy()
    {
    }
    #endregion
    #region Menu
    private void HandleMenuManagerInstanceMenuOpened(Menu obj)
    {

    }

    private void HandleMenuManagerInstanceMenuClosed(Menu obj)
    {
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
    private void Restart()
    {
    }
}
