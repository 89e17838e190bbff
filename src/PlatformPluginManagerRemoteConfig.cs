using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The remote config at xmlUrl (read by PluginHelper.ReadXml, saved in the data folder when it
/// reads as a config) is merged over the local config whenever that is read.
/// </summary>
public abstract partial class PlatformPluginManager
{
    /// <summary>
    /// The block of the saved remote config for the config named xmlName (its key may carry the
    /// bundle identifier and "#"), or null where there is none.
    /// </summary>
    private Dictionary<string, PMXmlValue> SavedRemoteConfig(string xmlName)
    {
        if (!File.Exists(PluginHelper.RemoteConfigPath))
            return null;
        PMXmlRoot root = (PMXmlRoot) new PMXmlRoot.Parser().parse(PluginHelper.RemoteConfigPath);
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
