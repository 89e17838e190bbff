using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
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
	/// <summary>
	/// The levels downloaded from the level URL, by mode and name: read in place of the level files.
	/// </summary>
	Dictionary<string, string> downloadedLevels;
	LevelElement vehicleElement;

	public event Action LevelLoadingStarted;
	public event Action LevelLoadingFinished;

	public LevelData LastLoadedLevelData
	{
		set
		{
			lastLoadedlevelData = value;
		}
	}

	LevelData lastLoadedlevelData;
	GameObject vehicleInstance;

	public static LevelDataManager Instance
	{
		get
		{
			if (instance == null)
				instance = new LevelDataManager ();
			return instance;
		}
	}

	LevelDataManager ()
	{
		elementInstances = new Dictionary<string, LevelElement> ();
		currentLevelElements = new List<LevelElement> ();
		levelListCache = new Dictionary<GameMode, string[]> ();
		downloadedLevels = new Dictionary<string, string> ();
	}

	/// <summary>
	/// A level file downloaded for the mode; the mode's level of that name is read from it from now
	/// on.
	/// </summary>
	public void AddDownloadedLevel (string levelName, GameMode gameMode, string levelXml)
	{
		downloadedLevels [gameMode + "/" + levelName] = levelXml;
	}

	/// <summary>
	/// The names of a mode's levels, in the order they are played: the files of its folder under
	/// Resources/Levels.
	/// </summary>
	public string[] GetLevelList (GameMode gameMode)
	{
		string[] levels;
		if (!levelListCache.TryGetValue (gameMode, out levels)) {
			levels = Resources.LoadAll (resourcePath + gameMode).Select (level => level.name).ToArray ();
			levelListCache [gameMode] = levels;
		}
		return levels;
	}

	/// <summary>
	/// Reads the level's file (the downloaded one where there is one), drops the elements of the
	/// level before and puts the new ones where the file places them. Null when the mode has no such
	/// level.
	/// </summary>
	public LevelSettings LoadLevel (string levelName, GameMode gameMode)
	{
		string levelXml;
		if (!downloadedLevels.TryGetValue (gameMode + "/" + levelName, out levelXml)) {
			TextAsset levelFile = Resources.Load (resourcePath + gameMode + "/" + levelName) as TextAsset;
			if (levelFile == null) {
				Debug.LogError ("No level " + levelName + " in mode " + gameMode);
				return null;
			}
			levelXml = levelFile.text;
		}
		OnLevelLoadingStarted ();
		LevelElementManager.Instance.ClearElements ();
		currentLevelElements.Clear ();
		elementInstances.Clear ();
		vehicleElement = null;

		lastLoadedlevelData = ReadLevelData (levelXml);
		foreach (KeyValuePair<string, List<LevelElementSerializable>> elementList in lastLoadedlevelData.elements) {
			GameObject prefab = Resources.Load (elementList.Key) as GameObject;
			for (int i = 0; i < elementList.Value.Count; i++) {
				GameObject elementObject = UnityEngine.Object.Instantiate (prefab) as GameObject;
				elementObject.name = prefab.name;
				LevelElement element = elementObject.GetComponent<LevelElement> ();
				element.elementPath = elementList.Key;
				element.ElementSerializable = elementList.Value [i];
				element.ResetObjectState ();
				currentLevelElements.Add (element);
				elementInstances [elementList.Key + "#" + i] = element;
				if (elementList.Key == vehiclePlacementID)
					vehicleElement = element;
			}
		}
		Debug.Log ("LevelDataManager: level " + levelName + " loaded with " + currentLevelElements.Count + " elements: " +
			string.Join (", ", currentLevelElements.Select (element => element.name + " at " + element.transform.position).ToArray ()));
		OnLevelLoadingFinished ();
		return lastLoadedlevelData.settings;
	}

	/// <summary>
	/// Puts the vehicle of the type on the level's vehicle placement, in place of the one before.
	/// </summary>
	public Vehicle LoadVehicle (VehicleType vehicleType)
	{
		DestroyVehicle ();
		GameObject prefab = Resources.Load (carFolder + vehicleType) as GameObject;
		vehicleInstance = UnityEngine.Object.Instantiate (prefab) as GameObject;
		vehicleInstance.name = prefab.name;
		vehicleInstance.transform.position = vehicleElement.transform.position;
		vehicleInstance.transform.rotation = vehicleElement.transform.rotation;
		Debug.Log ("LevelDataManager: vehicle " + vehicleType + " placed at " + vehicleInstance.transform.position);
		return vehicleInstance.GetComponent<Vehicle> ();
	}

	public void DestroyVehicle ()
	{
		if (vehicleInstance != null)
			UnityEngine.Object.Destroy (vehicleInstance);
		vehicleInstance = null;
	}

	public void DestroyLevelElement (LevelElement element)
	{
		currentLevelElements.Remove (element);
		UnityEngine.Object.Destroy (element.gameObject);
	}

	/// <summary>
	/// A level file: the root names the level and its scenery; timeThresholds holds the times for
	/// three, two and one star; each element names its prefab path, its position, rotation and
	/// scale, and any other attribute is one of its parameters.
	/// </summary>
	static LevelData ReadLevelData (string xml)
	{
		XmlDocument document = new XmlDocument ();
		document.LoadXml (xml);
		XmlElement root = document.DocumentElement;
		LevelData data = new LevelData ();
		data.settings = new LevelSettings ();
		data.settings.levelName = root.GetAttribute ("name");
		data.settings.SceneryName = root.GetAttribute ("scenery");
		data.settings.timeThresholds = ReadFloats (root ["timeThresholds"].InnerText);
		data.elements = new Dictionary<string, List<LevelElementSerializable>> ();
		foreach (XmlElement node in root.GetElementsByTagName ("element")) {
			LevelElementSerializable element = new LevelElementSerializable ();
			element.elementParameters = new Hashtable ();
			Vector3 position = Vector3.zero, rotation = Vector3.zero, scale = Vector3.one;
			foreach (XmlAttribute attribute in node.Attributes) {
				switch (attribute.Name) {
				case "path": break;
				case "position": position = ReadVector (attribute.Value); break;
				case "rotation": rotation = ReadVector (attribute.Value); break;
				case "scale": scale = ReadVector (attribute.Value); break;
				default:
					int number;
					element.elementParameters [attribute.Name] = int.TryParse (attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : attribute.Value;
					break;
				}
			}
			element.transformValue = new TransformValue (position, Quaternion.Euler (rotation), scale);
			string path = node.GetAttribute ("path");
			if (!data.elements.ContainsKey (path))
				data.elements [path] = new List<LevelElementSerializable> ();
			data.elements [path].Add (element);
		}
		return data;
	}

	internal static Vector3 ReadVector (string text)
	{
		float[] v = ReadFloats (text);
		return new Vector3 (v [0], v [1], v [2]);
	}

	static float[] ReadFloats (string text)
	{
		string[] parts = text.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float[] values = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++)
			float.TryParse (parts [i], NumberStyles.Float, CultureInfo.InvariantCulture, out values [i]);
		return values;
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
		public string sceneryName;
		public float[] timeThresholds;
		public Hashtable levelParameters;
		public GameDifficulty gameDifficulty;

		public string LevelName { get { return levelName; } set { levelName = value; } }
		public string SceneryName { get { return sceneryName; } set { sceneryName = value; } }

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create instances while
		/// reading, so keep this one.
		/// </summary>
		public LevelSettings ()
		{
		}

		public LevelSettings (LevelManagerSettings settings)
		{
			levelName = settings.levelName;
			timeThresholds = settings.timeThresholds;
			gameDifficulty = settings.gameDifficulty;
		}
	}
}
