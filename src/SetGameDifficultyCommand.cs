/*
 * On press, sets the chosen difficulty in the level settings and saves its enum number under the
 * GameDifficulty pref at once.
 */
using Settings;
using UnityEngine;

public class SetGameDifficultyCommand : ButtonCommand
{
    public GameDifficulty gameDifficulty;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        GameSettings.Instance.levelSettings.GameDifficulty = gameDifficulty;
        PlayerPrefs.SetInt(PrefNamesInt.GameDifficulty.ToString(), (int)gameDifficulty);
        PlayerPrefs.Save();
    }
    #endregion
}
