using System;
using System.Collections.Generic;
using UnityEngine;
using Settings;

/// <summary>
/// The Class that manages the behavior of the whole game thus in most cases is a singleton.
/// </summary>
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// The event that is raised when the level data is changed and reloaded.
	/// </summary>
	public event Action LevelDataReloaded;
	/// <summary>
	/// The event that is raised when the level settings are done loading.
	/// </summary>
	public event Action LevelLoaded;
	/// <summary>
	/// The event that is raised when the gameplay vehicle is loaded.
	/// </summary>
	public event Action VehicleLoaded;
	/// <summary>
	/// The event that is raised on level preloading.
	/// </summary>
	public event Action LevelPreload;
	/// <summary>
	/// The event that is raised when the game is restarted.
	/// </summary>
	public event Action GameRestart;
	/// <summary>
	/// The event that is raised when the game is done.
	/// </summary>
	public event Action GameFinished;
	/// <summary>
	/// The event that is raised when and instance was created on game boot.
	/// </summary>
	public static event Action InstanceInit;
	/// <summary>
	/// The event that is raised when the game is started.
	/// </summary>
	public event Action GameStarted;
	/// <summary>
	/// The event that is raised if a time penalty is applied to the game.
	/// </summary>
	public event Action<float> TimePenaltyApplied;
	/// <summary>
	/// The GameManager instance.
	/// </summary>
	private static GameManager instance;
	/// <summary>
	/// The Vehicle isntance.
	/// </summary>
	/// <value>The vehicle.</value>
	public Vehicle Vehicle { private set; get; }
	/// <summary>
	/// Set only inside GameManager; other classes can only read these.
	/// </summary>
	public Trailer Trailer { private set; get; }
	
	public GameFinishMonitor FinishMonitor { private set; get; }
	
	public List<LevelScoreData> CurrentModeScoreData { private set; get; }
	
	/// <summary>
	/// This is LevelDataManager.LevelSettings, not the Settings.LevelSettings kept in GameSettings.
	/// </summary>
	public LevelDataManager.LevelSettings CurrentLevelSettings { private set; get; }
	
	public int LevelIndex { private set; get; }
	
	public LevelScore Score { private set; get; }
	public bool IsLevelLoaded { private set; get; }
	public bool IsLoadingLevel { private set; get; }
	public bool IsGameStarted { private set; get; }
	public GameResult GameResult { private set; get; }
	public bool NextWasUnlocked { private set; get; }
	public bool NextUnlocked { private set; get; }
	
	public float ElapsedTime { private set; get; }
	public bool IsInfiniteTime { private set; get; }
	public float BestTime { private set; get; }
	
	
	readonly string levelURL = "http://203.0.113.10/start.php?level=";
	/// <summary>
	/// Stays true until the first OnLevelWasLoaded.
	/// </summary>
	bool isFirstStart = true;

	void Start()
	{
	}
	
	void Update()
	{
	}
	
	/// <summary>
	/// Runs every step the level is loaded.
	/// </summary>
	void OnLevelWasLoaded()
	{
		// Unity sends this after every scene load, so the flag is false from the first load on.
		isFirstStart = false;
	}
	
	void OnApplicationQuit()
	{
	}
	
	void LevelSetup()
	{
		#region Setup LevelData and Environment
		
		#endregion
	}
	
	public void ReloadCurrentLevelsData()
	{
		OnLevelDataReloaded();
	}
	
	public void LoadLevel()
	{
		// Loads from the saved copy of the settings.
		LoadLevel(GameSettings.Instance.loadedLevelSettings.LevelName,
		          GameSettings.Instance.loadedLevelSettings.SceneryName,
		          GameSettings.Instance.loadedLevelSettings.GameMode,
		          GameSettings.Instance.loadedLevelSettings.GameDifficulty,
		          GameSettings.Instance.loadedLevelSettings.VehicleType);
		// Runs after loading, so any edits made to levelSettings are thrown away.
		GameSettings.Instance.ResetLevelSettingsToLoaded();
	}

	void LoadLevel(string levelName, string sceneryName,
	                      GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType)
	{
	}
	
	public void LoadLevelWWW(string levelName, Action<string> downloadCallback)
	{
	}

	public void RestartLevel()
	{
	}
	
	public void RestartLevelWithSettingsReload()
	{
	}

	
	void CalculateGameTime()
	{
	}
	
	/// <summary>
	/// Applies the time penalty to the elapsed game time.
	/// </summary>
	/// <param name='penalty'>
	/// Penalty in seconds.
	/// </param>
	public void ApplyTimePenalty(float penalty)
	{
		// Only raises the event. ElapsedTime is not changed here.
		OnTimePenaltyApplied(penalty);
	}
	
	/// <summary>
	/// Will play the finish animation win/loss depending on the result of the game.
	/// </summary>
	public void PlayFinishAnimation()
	{
		// Uses whatever GameResult holds at the moment of the call.
		PlayFinishAnimation(GameResult);
	}
	
	/// <summary>
	/// Plays the finish animation Win/Loss depending on the result of the game.
	/// </summary>
	public void PlayFinishAnimation(GameResult result)
	{
	}
	
	/// <summary>
	/// Occurs when the game is finished.
	/// </summary>
	public void LevelFinished()
	{
		// The score is flagged before the event, so listeners see it finished. Score must not be
		// null.
		Score.levelFinished = true;
		OnGameFinished();
	}
	
	public void PauseLevel(bool pause)
	{
		// A single flag pauses or resumes gameplay and audio together.
		PauseLevel(pause, pause);
	}

	public void PauseLevel(bool pauseGameplay, bool pauseAudio)
	{
	}

	/// <summary>
	/// Saves the level score (including the time).
	/// </summary>
	void SaveLevelScore()
	{
	}
	
	/// <summary>
	/// Checks if the next level should be unlocked. If new unlocked -> save.
	/// </summary>
	void UnlockNextLevelCheck()
	{
	}
	
	void RegisterModeScore()
	{
	}
	
	void OnLevelDataReloaded()
	{
		// An event with no subscribers is null, hence the check in each raiser.
		if(LevelDataReloaded != null)
		{
			LevelDataReloaded();
		}
	}
	
	void OnLevelLoaded()
	{
		if(LevelLoaded != null)
		{
			LevelLoaded();
		}
	}
	
	void OnVehicleLoaded()
	{
		if(VehicleLoaded != null)
		{
			VehicleLoaded();
		}
	}
	
	void OnLevelPreload()
	{
		if(LevelPreload != null)
		{
			LevelPreload();
		}
	}
	
	void OnGameRestart()
	{
		if(GameRestart != null)
		{
			GameRestart();
		}
	}
	
	void OnGameFinished()
	{
		if(GameFinished != null)
		{
			GameFinished();
		}
	}
	
	void OnGameStarted()
	{
		if(GameStarted != null)
		{
			GameStarted();
		}
	}
	
	void OnTimePenaltyApplied(float penalty)
	{
		if(TimePenaltyApplied != null)
		{
			TimePenaltyApplied(penalty);
		}
	}
	
	/// <summary>
	/// InstanceInit is a static event, so its raiser is static as well.
	/// </summary>
	static void OnInstanceInit()
	{
		if(InstanceInit != null)
		{
			InstanceInit();
		}
	}
}
