using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-house more-games screen, filled with the games from the config.
/// </summary>
public class MoreGamesUI : MonoBehaviour
{
    public Dictionary<string, MoreGamesXmlValue> MoreGamesData;

    /// <summary>
    /// Raised when the player closes the screen.
    /// </summary>
    public event AdAction EndOfMoreGamesEvent;

    /// <summary>
    /// The games of all the data, and those of them that are not installed, which the screen lists
    /// once the platform has answered.
    /// </summary>
    List<MGApp> games = new List<MGApp>();
    List<MGApp> shownGames;
    int loadingData;

    void Start()
    {
        loadingData = MoreGamesData.Count;
        foreach (MoreGamesXmlValue data in MoreGamesData.Values)
        {
            data.MoreGamesLoadedEvent += HandleMoreGamesLoaded;
            data.LoadResources();
        }
    }

    /// <summary>
    /// When every list is loaded, the platform is asked which of the games are installed.
    /// </summary>
    void HandleMoreGamesLoaded(List<MGApp> apps)
    {
        games.AddRange(apps);
        loadingData--;
        if (loadingData > 0)
            return;

        string[] appIds = new string[games.Count];
        for (int i = 0; i < games.Count; i++)
            appIds[i] = games[i].AppId;
        PluginManager.CheckAppsInstalledEvent += HandleCheckAppsInstalled;
        PluginManager.CheckThatAppsAreInstalled(appIds);
    }

    /// <summary>
    /// The answer holds the games that are not installed: only these are listed.
    /// </summary>
    void HandleCheckAppsInstalled(string[] notInstalledIds)
    {
        PluginManager.CheckAppsInstalledEvent -= HandleCheckAppsInstalled;
        shownGames = games.FindAll(game => Array.IndexOf(notInstalledIds, game.AppId) >= 0);
        foreach (MGApp game in games)
            Debug.Log("MoreGamesUI: " + game.Title + (shownGames.Contains(game) ? " listed" : " hidden, installed"));
    }

    void OnGUI()
    {
        if (shownGames == null)
            return;
        GUI.Label(new Rect(Screen.width / 4, 20, Screen.width / 2, 30), "More games");
        for (int i = 0; i < shownGames.Count; i++)
        {
            GUI.Label(new Rect(Screen.width / 4 + 210, 60 + i * 40, Screen.width / 2 - 210, 30), shownGames[i].Text);
            if (GUI.Button(new Rect(Screen.width / 4, 60 + i * 40, 200, 30), shownGames[i].Title))
            {
                Debug.Log("MoreGamesUI: " + shownGames[i].Title + " opens in the store");
                PluginManager.DisplayAppInStore(shownGames[i].AppId);
            }
        }
        if (GUI.Button(new Rect(Screen.width / 4, 60 + shownGames.Count * 40, 200, 30), "Close more games"))
            Close();
    }

    void Close()
    {
        Debug.Log("MoreGamesUI: closed");
        foreach (MoreGamesXmlValue data in MoreGamesData.Values)
        {
            data.MoreGamesLoadedEvent -= HandleMoreGamesLoaded;
            data.ReleaseResources();
        }
        shownGames = null;
        Destroy(gameObject);
        if (EndOfMoreGamesEvent != null)
            EndOfMoreGamesEvent();
    }
}
