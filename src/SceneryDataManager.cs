using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class SceneryDataManager
{
	/// <summary>
	/// As with levels, resourcePath carries a trailing slash and sceneriesResourceFolder does not.
	/// </summary>
	public static readonly string resourcePath = "Sceneries/";
	public static readonly string sceneFileExtension = ".dat";
	public static readonly string sceneriesResourceFolder = "Sceneries";
	string savePath;
	static SceneryDataManager instance;
	Dictionary<string, NestedLevelElement> elementInstances;
	List<NestedLevelElement> currentLevelElements;
	int maxSceneryElements;

	public event Action SceneryLoadingStarted;
	public event Action SceneryLoadingFinished;

	public void ClearElements ()
	{
	}

	public void DestroySceneryElement (NestedLevelElement element)
	{
	}

	public void DeleteScenery (string levelName)
	{
	}

	void OnSceneryLoadingStarted ()
	{
		if (SceneryLoadingStarted != null)
			SceneryLoadingStarted ();
	}

	void OnSceneryLoadingFinished ()
	{
		if (SceneryLoadingFinished != null)
			SceneryLoadingFinished ();
	}

	[Serializable]
	public class SceneryData
	{
		public ScenerySettings settings;
		public Dictionary<string,List<NestedLevelElementSerializable>> elements;
	}

	[Serializable]
	public class ScenerySettings
	{
		/// <summary>
		/// Nested, so it does not clash with LevelSettings.LevelParameters.
		/// </summary>
		public enum LevelParameters
		{
			Param1
		}

		public string name;

		public Hashtable sceneryParameters;
	}
}
