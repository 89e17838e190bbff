using System;
using System.Collections;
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
	/// The GameManager of the loaded scene, found on first use.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<GameManager>();
				if (instance != null)
				{
					OnInstanceInit();
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// The menu that the finish opens.
	/// </summary>
	public string finishMenuName;
	/// <summary>
	/// Set by a finish placed in the level (a parking zone), which then ends the level itself.
	/// </summary>
	[HideInInspector]
	public bool isFinishPlaced;
	/// <summary>
	/// The time rules of the difficulties other than Normal.
	/// </summary>
	public LevelSettingsModifierManager levelSettingsModifier;
	/// <summary>
	/// The Vehicle isntance.
	/// </summary>
	/// <value>The vehicle.</value>
	public Vehicle Vehicle { private set; get; }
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
	
	
	/// <summary>
	/// Where LoadLevelWWW downloads levels from; a setting of the scene.
	/// </summary>
	public string levelURL = "http://203.0.113.10/start.php?level=";
	/// <summary>
	/// Stays true until the first OnLevelWasLoaded.
	/// </summary>
	bool isFirstStart = true;

	void Start()
	{
		FinishMonitor = FindObjectOfType<GameFinishMonitor>();
		LevelCompletionController.OnGameManagerLoaded();
		LoadLevel();
	}
	
	void Update()
	{
		if(IsGameStarted)
		{
			CalculateGameTime();
		}
	}
	
	/// <summary>
	/// Runs every step the level is loaded.
	/// </summary>
	void OnLevelWasLoaded()
	{
		// Unity sends this after every scene load, so the flag is false from the first load on.
		isFirstStart = false;
	}
	
	/// <summary>
	/// A run that is still going when the game quits is saved as it stands.
	/// </summary>
	void OnApplicationQuit()
	{
		if(IsGameStarted)
		{
			SaveLevelScore();
		}
	}
	
	void LevelSetup(string levelName, string sceneryName, GameMode gameMode)
	{
		#region Setup LevelData and Environment
		CurrentLevelSettings = LevelDataManager.Instance.LoadLevel(levelName, gameMode);
		if(CurrentLevelSettings == null)
		{
			return;
		}
		LevelIndex = Array.IndexOf(LevelDataManager.Instance.GetLevelList(gameMode), levelName);
		// The scenery the menu chose, else the one the level names.
		if(string.IsNullOrEmpty(sceneryName))
		{
			sceneryName = CurrentLevelSettings.SceneryName;
		}
		if(!string.IsNullOrEmpty(sceneryName))
		{
			UnitySceneManager.LoadUnitySceneAdditive(sceneryName);
			SceneryDataManager.Instance.LoadScenery(sceneryName);
		}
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
		IsLoadingLevel = true;
		IsLevelLoaded = false;
		IsGameStarted = false;
		OnLevelPreload();

		LevelSetup(levelName, sceneryName, gameMode);
		if(CurrentLevelSettings == null)
		{
			IsLoadingLevel = false;
			return;
		}
		CurrentLevelSettings.gameDifficulty = gameDifficulty;
		levelSettingsModifier.ApplyTimeLimits(CurrentLevelSettings);

		Vehicle = LevelDataManager.Instance.LoadVehicle(vehicleType);
		OnVehicleLoaded();

		CurrentModeScoreData = LevelScoreDataManager.Instance().GetModeScores(gameMode, gameDifficulty, vehicleType,
			LevelDataManager.Instance.GetLevelList(gameMode).Length);
		BestTime = CurrentModeScoreData[LevelIndex].time;
		NextUnlocked = LevelIndex + 1 < CurrentModeScoreData.Count && CurrentModeScoreData[LevelIndex + 1].levelState != LevelState.Locked;
		NextWasUnlocked = false;
		Score = new LevelScore();
		ElapsedTime = 0;

		IsLoadingLevel = false;
		IsLevelLoaded = true;
		OnLevelLoaded();

		IsGameStarted = true;
		OnGameStarted();
	}
	
	/// <summary>
	/// Downloads the level's file from levelURL for the loaded mode, where the level is read from
	/// from then on; the callback gets the download's error, null when it came.
	/// </summary>
	public void LoadLevelWWW(string levelName, Action<string> downloadCallback)
	{
		StartCoroutine(DownloadLevel(levelName, downloadCallback));
	}

	IEnumerator DownloadLevel(string levelName, Action<string> downloadCallback)
	{
		WWW levelFile = new WWW(levelURL + levelName);
		yield return levelFile;
		if(levelFile.error == null)
		{
			LevelDataManager.Instance.AddDownloadedLevel(levelName, GameSettings.Instance.loadedLevelSettings.GameMode, levelFile.text);
			Debug.Log("GameManager: level " + levelName + " downloaded from " + levelFile.url);
		}
		else
		{
			Debug.Log("GameManager: level " + levelName + " not downloaded: " + levelFile.error);
		}
		downloadCallback(levelFile.error);
	}

	/// <summary>
	/// Loads the level's scene again, which loads the same level from the start.
	/// </summary>
	public void RestartLevel()
	{
		OnGameRestart();
		UnitySceneManager.LoadUnitySceneAsync(UnitySceneManager.level);
	}
	
	public void RestartLevelWithSettingsReload()
	{
		ReloadCurrentLevelsData();
		RestartLevel();
	}

	
	/// <summary>
	/// The clock follows the scaled time, so a paused game (time scale 0) stops it.
	/// </summary>
	void CalculateGameTime()
	{
		ElapsedTime += Time.deltaTime;
	}
	
	/// <summary>
	/// Applies the time penalty to the elapsed game time.
	/// </summary>
	/// <param name='penalty'>
	/// Penalty in seconds.
	/// </param>
	public void ApplyTimePenalty(float penalty)
	{
		ElapsedTime += penalty;
		Debug.Log("GameManager: time penalty " + penalty.ToString("F1") + " s");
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
		Debug.Log("GameManager: " + result + " in " + ElapsedTime.ToString("F2") + " s with " + Score.StarCount + " stars");
		FindObjectOfType<EndGameAnimation>().Play();
		MenuManager.Instance.OpenMenu(finishMenuName);
	}
	
	/// <summary>
	/// Occurs when the game is finished.
	/// </summary>
	public void LevelFinished()
	{
		// The score is flagged before the event, so listeners see it finished. Score must not be
		// null.
		Score.levelFinished = true;
		IsGameStarted = false;
		GameResult = GameResult.Finished;
		Score.CalculateStars(ElapsedTime, CurrentLevelSettings.timeThresholds);
		Score.CalculatePoints();
		SaveLevelScore();
		UnlockNextLevelCheck();
		RegisterModeScore();
		OnGameFinished();
		PlayFinishAnimation();
	}
	
	public void PauseLevel(bool pause)
	{
		// A single flag pauses or resumes gameplay and audio together.
		PauseLevel(pause, pause);
	}

	public void PauseLevel(bool pauseGameplay, bool pauseAudio)
	{
		Time.timeScale = pauseGameplay ? 0.0f : 1.0f;
		if(AudioManager.Instance != null)
		{
			AudioManager.Instance.Pause = pauseAudio;
		}
		Debug.Log("GameManager: " + (pauseGameplay ? "paused" : "resumed") + " at " + ElapsedTime.ToString("F2") + " s");
	}

	/// <summary>
	/// Saves the level score (including the time). A finished run completes the level and keeps
	/// the best stars, time and score; a run that did not finish changes nothing of the record.
	/// </summary>
	void SaveLevelScore()
	{
		LevelScoreData levelScore = CurrentModeScoreData[LevelIndex];
		if(Score.levelFinished)
		{
			levelScore.levelState = LevelState.Completed;
			levelScore.starCount = Mathf.Max(levelScore.starCount, Score.StarCount);
			levelScore.scoreFinal = Mathf.Max(levelScore.scoreFinal, Score.finalScore);
			if(levelScore.time == 0 || ElapsedTime < levelScore.time)
			{
				levelScore.time = ElapsedTime;
			}
			BestTime = levelScore.time;
		}
		LevelScoreDataManager.Instance().SaveModeScores(CurrentModeScoreData, GameSettings.Instance.loadedLevelSettings.GameMode,
			CurrentLevelSettings.gameDifficulty, GameSettings.Instance.loadedLevelSettings.VehicleType);
	}
	
	/// <summary>
	/// Checks if the next level should be unlocked. If new unlocked -> save.
	/// </summary>
	void UnlockNextLevelCheck()
	{
		NextWasUnlocked = false;
		if(LevelIndex + 1 >= CurrentModeScoreData.Count)
		{
			NextUnlocked = false;
			return;
		}
		LevelScoreData next = CurrentModeScoreData[LevelIndex + 1];
		if(Score.levelFinished && next.levelState == LevelState.Locked)
		{
			next.levelState = LevelState.Unlocked;
			NextWasUnlocked = true;
			Debug.Log("GameManager: level " + (LevelIndex + 2) + " unlocked");
			LevelScoreDataManager.Instance().SaveModeScores(CurrentModeScoreData, GameSettings.Instance.loadedLevelSettings.GameMode,
				CurrentLevelSettings.gameDifficulty, GameSettings.Instance.loadedLevelSettings.VehicleType);
		}
		NextUnlocked = next.levelState != LevelState.Locked;
	}
	
	/// <summary>
	/// Keeps the stars of the mode's levels, added up, as the star count.
	/// </summary>
	void RegisterModeScore()
	{
		int stars = 0;
		foreach(LevelScoreData levelScore in CurrentModeScoreData)
		{
			stars += levelScore.starCount;
		}
		PlayerPrefs.SetInt(PrefNamesInt.StarCount.ToString(), stars);
		LevelSettings played = GameSettings.Instance.loadedLevelSettings;
		LeaderboardManager.Instance.RegisterScore(played.GameMode, played.GameDifficulty, played.VehicleType, CurrentLevelSettings.levelName, Score.StarCount);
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
		LevelEventController.OnLevelLoaded();
	}
	
	void OnVehicleLoaded()
	{
		if(VehicleLoaded != null)
		{
			VehicleLoaded();
		}
		LevelEventController.OnVehicleLoaded();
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
		LevelEventController.OnGameFinished();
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
