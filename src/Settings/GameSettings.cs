/*
 * Holds two shared sets of level settings, made on first use. levelSettings holds the choices
 * being edited, and loadedLevelSettings holds those of the level being loaded. Both start from the
 * choices saved in PlayerPrefs, and ResetLevelSettingsToLoaded copies the loaded set back over the
 * edited one. LevelSettings raises change events only through its mode, vehicle and difficulty
 * setters, and only when a value actually changes.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

namespace Settings
{
	[Serializable]
	public class GameSettings
	{
		private GameSettings()
		{}
		
		private static GameSettings instance = null;

		/// <summary>
		/// Made on first use with the game mode, vehicle and difficulty last chosen.
		/// </summary>
		public static GameSettings Instance
		{
			get
			{
				// The copy here goes through the setters, but on a fresh instance nothing has
				// subscribed yet.
				if (instance == null)
				{
					instance = new GameSettings();
					instance.levelSettings = new LevelSettings();
					instance.levelSettings.LoadChoices();
					instance.loadedLevelSettings = new LevelSettings();
					instance.loadedLevelSettings.CopyFromOther(instance.levelSettings);
				}
				return instance;
			}
		}
		
		public LevelSettings levelSettings;
		public LevelSettings loadedLevelSettings;
		
		#region DynamicSettings
		
		/// <summary>
		/// LastActive can only be set from outside; CurrentHint is read back by the hints.
		/// </summary>
		private int currentHint = 0;
		private DateTime lastActive = new DateTime() ;
		
		public int CurrentHint
		{
			get { return this.currentHint; }
			set { this.currentHint = value; }
		}
		
		public DateTime LastActive
		{
			set { this.lastActive = value; }
		}
		
		#endregion
		
		#region Methods

		public void ResetLevelSettingsToLoaded()
		{
			// Only values that differ raise events; for example, an edited mode that differs from
			// the loaded Delivery mode fires GameModeChanged with Delivery.
			this.levelSettings.CopyFromOther(loadedLevelSettings);
		}
		#endregion
	}
	
	[Serializable]
	public class LevelSettings
	{		
		public string LevelName { get { return this.levelName; } set { this.levelName = value; } }
		public string SceneryName { get { return this.sceneryName; } set { this.sceneryName = value; } }
		public GameMode GameMode
		{
			get { return this.gameMode; }
			set
			{
				GameMode oldGameMode = this.gameMode;
				this.gameMode = value;
				
				// Setting the same value again raises nothing.
				if(oldGameMode != value)
				{
					this.OnGameModeChanged(value);
				}
			}
		}
		
		public VehicleType VehicleType
		{
			get { return this.vehicleType; }
			set
			{
				VehicleType oldVehivleType = this.vehicleType;
				this.vehicleType = value;
				
				if(oldVehivleType != value)
				{
					this.OnVehicleTypeChanged(value);
				}
			}
		}
		
		public GameDifficulty GameDifficulty
		{
			get { return this.gameDifficulty; }
			set
			{
				GameDifficulty oldGameDifficulty = this.gameDifficulty;
				this.gameDifficulty = value;
				
				if(oldGameDifficulty != value)
				{
					this.OnGameDifficultyChanged(value);
				}
			}
		}		
		
		private string levelName;
		private string sceneryName;
		private GameMode gameMode;
		private GameDifficulty gameDifficulty;
		private VehicleType vehicleType;
		
		public event Action<GameMode> GameModeChanged;
		public event Action<VehicleType> VehicleTypeChanged;
		public event Action<GameDifficulty> GameDifficultyChanged;
		public event Action SettingChanged;

		/// <summary>
		/// Takes the other's values through the setters, so the change events follow.
		/// </summary>
		public void CopyFromOther(LevelSettings other)
		{
			// Name and scenery have plain setters, so only the last three copies can raise events,
			// and they do so in this order.
			this.LevelName = other.levelName;
			this.SceneryName = other.sceneryName;
			this.GameMode = other.gameMode;
			this.VehicleType = other.vehicleType;
			this.GameDifficulty = other.gameDifficulty;
		}

		/// <summary>
		/// The choices the menu saved, where it saved any.
		/// </summary>
		public void LoadChoices()
		{
			// Writes the fields directly, so no events follow. A missing key keeps the field's
			// current value, the enum's default on a new instance.
			if (PlayerPrefs.HasKey(PrefNamesInt.GameMode.ToString()))
				this.gameMode = (GameMode)PlayerPrefs.GetInt(PrefNamesInt.GameMode.ToString());
			if (PlayerPrefs.HasKey(PrefNamesInt.CarType.ToString()))
				this.vehicleType = (VehicleType)PlayerPrefs.GetInt(PrefNamesInt.CarType.ToString());
			if (PlayerPrefs.HasKey(PrefNamesInt.GameDifficulty.ToString()))
				this.gameDifficulty = (GameDifficulty)PlayerPrefs.GetInt(PrefNamesInt.GameDifficulty.ToString());
			Debug.Log("GameSettings: mode " + gameMode + ", vehicle " + vehicleType + ", difficulty " + gameDifficulty);
		}
		
		void OnGameModeChanged(GameMode gameMode)
		{
			// SettingChanged fires before the specific event, in each of the three handlers.
			OnSettingChanged();
			if(GameModeChanged != null)
			{
				GameModeChanged(gameMode);
			}
		}
		
		void OnVehicleTypeChanged(VehicleType vehicleType)
		{
			OnSettingChanged();
			if(VehicleTypeChanged != null)
			{
				VehicleTypeChanged(vehicleType);
			}
			
		}
		
		void OnGameDifficultyChanged(GameDifficulty gameDifficulty)
		{
			OnSettingChanged();
			if(GameDifficultyChanged != null)
			{
				GameDifficultyChanged(gameDifficulty);
			}
		}
		void OnSettingChanged()
		{
			if(SettingChanged != null)
			{
				SettingChanged();
			}
		}
	}
}
