/*
 * Hooks plugin prompts to game events. When a GameMenu opens, it asks the plugin for the forced
 * prompt. When a level finishes, it hands the plugin the star count of the current score.
 * ExecuteActionOnLevels gates an action on stored counters and on a comma-separated list of
 * remainders read from the remote values.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CustomPluginAgent : MonoBehaviour {

    public CustomPluginAgent()
    {
    }

    void Awake()
    {
        MenuManager.InstanceMenuOpened += HandleMenuOpened;
        LevelEventController.GameFinished += HandleGameFinished;
    }

    /// <summary>
    /// A finished level is the end of a match: Propeller is launched with its score, the stars
    /// that the leaderboards get too.
    /// </summary>
    private void HandleGameFinished()
    {
        PluginManager.LaunchPropellerAferMatch(GameManager.Instance.Score.StarCount);
    }

    private void HandleMenuOpened(Menu menu)
    {
        // Only menus that are GameMenu instances trigger the prompt; any other menu is ignored.
        if (menu is GameMenu)
        {
            ShowForcedPrompt();
        }
    }

    private void ShowForcedPrompt()
    {
        PluginManager.Instance().ShowForcedPrompt();
    }

    private void ShowCrossPromo()
    {
        PluginManager.Instance().ShowCDON();
    }

    /// <summary>
    /// Runs action only when four gates pass: the counter under prefName has reached the promo
    /// threshold, the in-a-row count is a multiple of a nonzero modulo, the remote list parses to
    /// at least one number, and the levels-played count modulo the list length is one of those
    /// numbers. Example: remote text "1,3,x" parses to [1,3] because "x" fails TryParse, so the
    /// count is 2; 5 levels played gives 5 % 2 = 1, which is listed, so the action runs; 6 gives 0,
    /// which is not.
    /// </summary>
    private void ExecuteActionOnLevels(string remoteKey, PrefNamesInt prefName, Action action)
    {
        //not a finished level
        if (PlayerPrefs.GetInt(prefName.ToString()) <
            Storage.GetInt(PrefNamesInt.number_of_games_to_show_new_game_promo))
        {
            return;
        }

        //not in the range of deciding levels
        int modulo = Storage.GetInt(PrefNamesInt.promo_modulo);
        int finishedLevelsInARow = Storage.GetInt(PrefNamesInt.finished_levels_in_a_row);
        // A modulo of 0 returns here, which also keeps the % below from dividing by zero.
        if (modulo == 0 || finishedLevelsInARow % modulo != 0)
        {
            return;
        }

        string listText = PluginManager.Instance().RemoteValuesHandler.GetValue(remoteKey);
        //list not found
        if (string.IsNullOrEmpty(listText))
        {
            return;
        }

        List<int> gameList = new List<int>();
        string[] values = listText.Split(',');
        foreach (string value in values)
        {
            int outValue;
            if (int.TryParse(value, out outValue))
            {
                gameList.Add(outValue);
            }
        }
        //list was empty
        if (gameList.Count == 0)
        {
            return;
        }
        // With age_gate_passed at 0 the general level_played counter is used; otherwise the
        // counter named by prefName.
        int levelsPlayed = Storage.GetInt(PrefNamesInt.age_gate_passed) == 0 ? PlayerPrefs.GetInt(PrefNamesInt.level_played.ToString())
            : PlayerPrefs.GetInt(prefName.ToString());
        if (gameList.Contains(levelsPlayed % gameList.Count))
        {
            action.Invoke();
        }
    }
}
