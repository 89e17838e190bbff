using System;
using UnityEngine;

[Serializable]
public class SceneryManagerSettings : ToolSettings
{
	/// <summary>
	/// Static readonly, so the value belongs to this type alone.
	/// </summary>
	public static readonly string settingsAsset = "SceneryManagerSettings";

	public bool showMain;
	public bool showSave;
	public bool showLoad;
	public bool showMisc;

	public int lastSelectedScenery;

	public string sceneryName;
}
