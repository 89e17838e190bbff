using UnityEngine;
using System;
using System.Xml.Serialization;

namespace Settings
{
	/// <summary>
	/// Holds the level settings in use plus the copy they were loaded from, so edits can be
	/// reverted.
	/// </summary>
	[Serializable]
	public class GameSettings
	{
		private GameSettings()
		{}
		
		private static GameSettings instance = null;
		
		public LevelSettings levelSettings;
		public LevelSettings loadedLevelSettings;
		
		#region DynamicSettings
		
		/// <summary>
		/// CurrentHint and LastActive can only be set from outside. Nothing shown reads them back.
		/// </summary>
		private int currentHint = 0;
		private DateTime lastActive = new DateTime() ;
		
		public int CurrentHint
		{
			set { this.currentHint = value; }
		}
		
		public DateTime LastActive
		{
			set { this.lastActive = value; }
		}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Overwrites the working settings with the loaded ones. levelSettings must not be null.
		/// </summary>
		public void ResetLevelSettingsToLoaded()
		{
			this.levelSettings.CopyFromOther(loadedLevelSettings);
		}
		#endregion
	}
	
	[Serializable]
	public class LevelSettings
	{		
		public string LevelName { set { this.levelName = value; } }
		public string SceneryName { set { this.sceneryName = value; } }
		/// <summary>
		/// Each setter raises its events only when the value actually changes, so assigning the
		/// same value is silent.
		/// </summary>
		public GameMode GameMode
		{
			set
			{
				GameMode oldGameMode = this.gameMode;
				this.gameMode = value;
				
				if(oldGameMode != value)
				{
					this.OnGameModeChanged(value);
				}
			}
		}
		
		public VehicleType VehicleType
		{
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
		/// SettingChanged fires before the specific event, so general listeners run first.
		/// </summary>
		void OnGameModeChanged(GameMode gameMode)
		{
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
