/*
 * Press handlers for the achievement and leaderboard buttons, each hooked to its button's Pressed
 * event by ButtonCommand's Awake. OpenAchievementsCommand shows achievements through a static call
 * on AchievementManager, and OpenLeaderbordsCommand shows the leaderboard through
 * LeaderboardManager's Instance. The other commands here override HandlePressed with empty bodies,
 * so their buttons start nothing.
 */
using UnityEngine;

public class OpenAchievementsCommand : ButtonCommand
{
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        AchievementManager.ShowAchievements();
    }
    #endregion
}

public class OpenCurrentLeaderbordsCommand : ButtonCommand
{
    #region MonoBehaviour
    void Start()
    {
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

public class OpenFacebookCommand : ButtonCommand
{
    #region MonoBehaviour
    void Start()
    {
    }

    #endregion
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

public class OpenLeaderbordsCommand : ButtonCommand
{
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        LeaderboardManager.Instance.ShowLeaderboard();
    }
    #endregion
}

public class OpenTwitterCommand : ButtonCommand
{
    #region MonoBehaviour
    void Start()
    {
    }
    #endregion
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

public class RegisterAchievementCommand : ButtonCommand
{
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}
