/*
 * Options for turning a PSD file into textures. They default to an empty file name and texture
 * path, a 1024 by 1024 size limit and every switch off. settingsAsset holds the settings asset's
 * name.
 */
using System;
using UnityEngine;

[Serializable]
public class PSDTextureSettings : ToolsSettings
{
    public static readonly string settingsAsset = "PSDTextureSettings";

    public string psdFileName = "";
    public int maxWidth = 1024;
    public int maxHeight = 1024;
    public bool cropLayers = false;
    public string texturesPath = "";
    public bool useNP2Textures = false;
    public bool maximizeTextureSize = false;
}
