using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class LevelDataManager
{
	/// <summary>
	/// resourcePath ends with a slash and levelsResourceFolder does not; choose the right one when
	/// joining paths.
	/// </summary>
	public static readonly string resourcePath = "Levels/";
	public static readonly string carFolder = "Player/";
	public static readonly string levelFileExtension = ".xml";
	public static readonly string levelsResourceFolder = "Levels";
	string savePath;
	static LevelDataManager instance;
	//need contract in Vehicle.cs
	public static readonly string vehiclePlacementID = "Vehicle";
	Dictionary<string, LevelElement> elementInstances;
	List<LevelElement> currentLevelElements;
	Dictionary<GameMode, string[]> levelListCache;
	LevelElement vehicleElement;

	public event Action LevelLoadingStarted;
	public event Action LevelLoadingFinished;

	/// <summary>
	/// Write-only from outside; only this class reads lastLoadedlevelData.
	/// </summary>
	public LevelData LastLoadedLevelData
	{
		set
		{
			lastLoadedlevelData = value;
		}
	}

	LevelData lastLoadedlevelData;

	public void DestroyVehicle ()
	{
	}

	public void DestroyLevelElement (LevelElement element)
	{
	}

	public void SaveLevel (LevelManagerSettings settings, GameMode gameMode)
	{
	}

	public void SaveLevel (LevelData levelData, string levelName, GameMode gameMode)
	{
	}

	public void DeleteLevel (string levelName, GameMode mode)
	{
	}

	void OnLevelLoadingStarted ()
	{
		// The null check keeps raising the event safe when nobody has subscribed.
		if (LevelLoadingStarted != null)
			LevelLoadingStarted ();
	}

	void OnLevelLoadingFinished ()
	{
		if (LevelLoadingFinished != null)
			LevelLoadingFinished ();
	}

	[Serializable]
	public class LevelData
	{
		public LevelSettings settings;
		public Dictionary<string,List<LevelElementSerializable>> elements;
	}

	[Serializable]
	public class LevelSettings
	{
		public enum LevelParameters
		{
			Param1
		}

		public string levelName;
		public float[] timeThresholds;
		public Hashtable levelParameters;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create instances while
		/// reading, so keep this one.
		/// </summary>
		public LevelSettings ()
		{
		}

		public LevelSettings (LevelManagerSettings settings)
		{
		}
	}
}
