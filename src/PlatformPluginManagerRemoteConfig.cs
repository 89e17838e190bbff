using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The remote config at xmlUrl: read at most once in xmlUpdateIntervalHours, saved in the data
/// folder when it reads as a config, and merged over the local config whenever that is read.
/// </summary>
public abstract partial class PlatformPluginManager
{
    /// <summary>
    /// The last good remote config read; its blocks are named like the config blocks of data.xml.
    /// </summary>
    private static string RemoteConfigPath
    {
        get { return PluginHelper.WriteablePath + "/remoteConfig.xml"; }
    }

    /// <summary>
    /// Reads the remote config at url, unless the saved one was read less than
    /// xmlUpdateIntervalHours ago; the callback tells whether a good remote config is saved. A file
    /// that does not read as a config is not saved, so the last good one stays.
    /// </summary>
    private IEnumerator ReadRemoteConfig(string url, Action<bool> readed)
    {
        if (File.Exists(RemoteConfigPath))
        {
            double hours = (DateTime.Now - File.GetLastWriteTime(RemoteConfigPath)).TotalHours;
            if (hours < xmlUpdateIntervalHours)
            {
                PluginHelper.DLog("Remote config read " + hours.ToString("F2") + " h ago, not read again before " + xmlUpdateIntervalHours + " h");
                yield return null;
                readed(true);
                yield break;
            }
        }
        PluginHelper.DLog("Reading xml from " + url);
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error) || string.IsNullOrEmpty(www.text))
        {
            PluginHelper.DLog("Reading xml failed: " + www.error);
            readed(false);
            yield break;
        }
        string broken = null;
        try
        {
            new PMXmlRoot.Parser().parse(new MemoryStream(Encoding.UTF8.GetBytes(www.text)));
        }
        catch (Exception e)
        {
            broken = e.Message;
        }
        if (broken != null)
        {
            PluginHelper.DLog("Remote config is broken, the last good one stays: " + broken);
            readed(false);
            yield break;
        }
        File.WriteAllText(RemoteConfigPath, www.text);
        PluginHelper.DLog("Remote config saved from " + url);
        readed(true);
    }

    /// <summary>
    /// The block of the saved remote config for the config named xmlName (its key may carry the
    /// bundle identifier and "#"), or null where there is none.
    /// </summary>
    private Dictionary<string, PMXmlValue> SavedRemoteConfig(string xmlName)
    {
        if (!File.Exists(RemoteConfigPath))
            return null;
        PMXmlRoot root = (PMXmlRoot) new PMXmlRoot.Parser().parse(RemoteConfigPath);
        foreach (KeyValuePair<string, Dictionary<string, PMXmlValue>> block in root.value)
        {
            if (block.Key.Replace(Application.identifier + "#", "") == xmlName)
            {
                PluginHelper.DLog("Remote config over " + xmlName + ": " + string.Join("; ", block.Value.Select(pair => pair.Key + "=" + pair.Value).ToArray()));
                return block.Value;
            }
        }
        return null;
    }
}
