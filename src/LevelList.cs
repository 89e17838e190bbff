using System;
using System.Collections.Generic;
using Settings;
using UnityEngine;

/// <summary>
/// The level menu's list: the levels of the chosen mode, difficulty and vehicle with their lock
/// state, made again whenever the menu opens or a purchase unlocks levels.
/// </summary>
public class LevelList : MonoBehaviour
{
	public static LevelList Instance { get; private set; }

	public event Action LevelListInitialized;

	public GameMode CurrentMode { get { return GameSettings.Instance.levelSettings.GameMode; } }
	public GameDifficulty CurrentDifficulty { get { return GameSettings.Instance.levelSettings.GameDifficulty; } }
	public VehicleType CurrentVehicleType { get { return GameSettings.Instance.levelSettings.VehicleType; } }

	void Awake()
	{
		Instance = this;
		MenuManager.InstanceMenuOpen += HandleMenuOpen;
	}

	void OnDestroy()
	{
		MenuManager.InstanceMenuOpen -= HandleMenuOpen;
	}

	/// <summary>
	/// The list is made when its menu opens.
	/// </summary>
	void HandleMenuOpen(Menu menu)
	{
		if (menu.gameObject != gameObject)
			return;
		ChangeLevelList(CurrentMode, CurrentDifficulty, CurrentVehicleType);
		if (LevelListInitialized != null)
			LevelListInitialized();
	}

	public void ChangeLevelList(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType)
	{
		string[] levels = LevelDataManager.Instance.GetLevelList(gameMode);
		List<LevelScoreData> scores = LevelScoreDataManager.Instance().GetModeScores(gameMode, gameDifficulty, vehicleType, levels.Length);
		List<string> states = new List<string>();
		for (int i = 0; i < levels.Length; i++)
			states.Add(levels[i] + " " + scores[i].levelState);
		Debug.Log("LevelList: " + gameMode + " " + gameDifficulty + " " + vehicleType + ": " + string.Join(", ", states.ToArray()));
	}
}
