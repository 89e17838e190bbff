/*
 * A tool settings asset with only a static settingsAsset name field.
 */
using UnityEngine;

[System.Serializable]
public class AssetManagerSettings: ToolSettings
{
	public static readonly string settingsAsset;
}
