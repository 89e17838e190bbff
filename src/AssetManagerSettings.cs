using UnityEngine;

[System.Serializable]
public class AssetManagerSettings: ToolSettings
{
	/// <summary>
	/// Static, so it is separate from the settingsAsset fields declared on other ToolSettings
	/// classes.
	/// </summary>
	public static readonly string settingsAsset;
}
