/*
 * The scenery tool's saved panel switches, last chosen scenery index and scenery name, kept in a
 * settings asset.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneryManagerSettings : ToolSettings
{
	public static readonly string settingsAsset = "SceneryManagerSettings";

	public bool showMain;
	public bool showSave;
	public bool showLoad;
	public bool showMisc;

	public int lastSelectedScenery;

	public string sceneryName;
}
