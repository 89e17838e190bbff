using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The download half of SettingsLoader.
/// </summary>
public partial class SettingsLoader
{
    /// <summary>
    /// Downloads the settings of the named car from the settings URL and keeps them as the car's
    /// settings; the callback, where there is one, gets the text, or null when the download failed.
    /// </summary>
    private static IEnumerator DownloadAndLoadCarWWW(string name, Action<string> downloadCallback)
    {
        WWW www = new WWW(levelURL + "/" + name);
        yield return www;
        string data = www.error == null ? www.text : null;
        Debug.Log("SettingsLoader: settings of " + name + (data != null ? " downloaded" : " not downloaded: " + www.error));
        if (data != null)
            settingsData = data;
        if (downloadCallback != null)
            downloadCallback(data);
    }
}
