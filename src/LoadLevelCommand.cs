/*
 * Level-loading press commands. LoadLevelCommand checks levelName against the mode's level list
 * and score state, stores it in the level settings, copies those into the loaded-level settings
 * and loads the level scene asynchronously. LoadNextLevelCommand picks the next unlocked level
 * when the game finishes and loads it the same way. The retry commands restart through
 * GameManager; one first closes its named menu if it saw that menu open and not closed.
 */
using Settings;
using UnityEngine;

public class LoadLevelCommand : ButtonCommand
{
    public string levelName;

    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        // A level that the scores of the chosen mode, difficulty and vehicle keep locked is not
        // loaded.
        LevelSettings choice = GameSettings.Instance.levelSettings;
        string[] levels = LevelDataManager.Instance.GetLevelList(choice.GameMode);
        // IndexOf gives -1 for a name missing from the mode's list, which is treated as locked.
        // The scores are indexed by each level's position in this list, so both must share one
        // order.
        int index = System.Array.IndexOf(levels, levelName);
        if (index < 0 || LevelScoreDataManager.Instance().GetModeScores(choice.GameMode, choice.GameDifficulty, choice.VehicleType, levels.Length)[index].levelState == LevelState.Locked)
        {
            Debug.Log("LoadLevelCommand: " + levelName + " is locked");
            return;
        }
        // The choice is kept as the settings the level scene loads.
        GameSettings.Instance.levelSettings.LevelName = levelName;
        GameSettings.Instance.loadedLevelSettings.CopyFromOther(GameSettings.Instance.levelSettings);
        UnitySceneManager.LoadUnitySceneAsync(UnitySceneManager.level);
    }
    #endregion
}

public class LoadNextLevelCommand : LoadLevelCommand
{
    private string levelToLoad;
    private GameMode nextGameMode;

    #region MonoBehaviour
    /// <summary>
    /// Needs GameManager.Instance to exist when this Awake runs.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        GameManager.Instance.GameFinished += HandleLevelFinished;
    }

    /// <summary>
    /// The next level of the mode, once the finished one has it unlocked.
    /// </summary>
    private void HandleLevelFinished()
    {
        GameManager manager = GameManager.Instance;
        nextGameMode = GameSettings.Instance.loadedLevelSettings.GameMode;
        string[] levels = LevelDataManager.Instance.GetLevelList(nextGameMode);
        // Finishing the level at index 2 with NextUnlocked set gives levels[3]; otherwise the
        // result is null and presses do nothing.
        levelToLoad = manager.NextUnlocked ? levels[manager.LevelIndex + 1] : null;
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        if (levelToLoad == null)
            return;
        // Overwrites levelName and the chosen mode, then runs LoadLevelCommand's locked check and
        // load.
        levelName = levelToLoad;
        GameSettings.Instance.levelSettings.GameMode = nextGameMode;
        base.HandlePressed(button);
    }
    #endregion
}

public class RetryLevelCommand : ButtonCommand
{
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        GameManager.Instance.RestartLevel();
    }
    #endregion
}

public class RetryLevelWithModeMenuCommand : ButtonCommand
{
    private string menuName;

    private bool wasOpened;

    #region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
        // Static events, so OnDestroy removes these handlers to keep a destroyed command from
        // being called.
        MenuManager.InstanceMenuOpened += HandleMenuManagerInstanceMenuOpened;
        MenuManager.InstanceMenuClose += HandleMenuManagerInstanceMenuClosed;
    }

    private void OnDestroy()
    {
        MenuManager.InstanceMenuOpened -= HandleMenuManagerInstanceMenuOpened;
        MenuManager.InstanceMenuClose -= HandleMenuManagerInstanceMenuClosed;
    }
    #endregion
    #region Menu
    private void HandleMenuManagerInstanceMenuOpened(Menu menu)
    {
        // Open state is tracked by name from events after this Awake; a menu opened earlier is not
        // seen.
        if (menu.name == menuName)
            wasOpened = true;
    }

    private void HandleMenuManagerInstanceMenuClosed(Menu menu)
    {
        if (menu.name == menuName)
            wasOpened = false;
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        Restart();
    }
    #endregion
    /// <summary>
    /// The mode menu, if it was open, is closed before the level restarts.
    /// </summary>
    private void Restart()
    {
        if (wasOpened)
            MenuManager.Instance.CloseMenu(menuName);
        GameManager.Instance.RestartLevel();
    }
}
