/*
 * A ScriptableObject base for tool settings such as PSDTextureSettings and PSDLayerImportSettings,
 * giving them the shared SETTINGS_FOLDER path.
 */
using UnityEngine;

public class ToolsSettings : ScriptableObject
{
    protected static readonly string SETTINGS_FOLDER = "Tools/Settings/";
}
