/*
 * The level tool's saved choices: level name, star times, mode, vehicle, difficulty, time limit,
 * last selections and visible panels.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelManagerSettings : ToolSettings
{
	[Serializable]
	public class LevelElementSwitches
	{
		public bool mainPanel;
		public bool showSave;
		public bool showLoad;
		public bool showSettings;
		public bool showMisc;
	}

	public static readonly string settingsAsset = "LevelManagerSettings";
	public float timeLimit;
	public int lastSelectedLevel;
	public int lastSelectedScene;
	public bool showDifferentType;
	public string levelName;
	/// <summary>
	/// A LevelSettings built from these settings shares this array, so ApplyTimeLimits scales it
	/// here as well.
	/// </summary>
	public float[] timeThresholds;
	public GameMode gameMode;
	public VehicleType vehicleType;
	public GameDifficulty gameDifficulty;
	public LevelElementSwitches levelSwitches;
}
