/*
 * Builds a scenery's objects from an XML text asset under Resources. ReadSceneryData turns the
 * file into element records grouped by prefab path, and LoadScenery makes one prefab copy per
 * record, placed from that record. The singleton, created on first use, keeps the placed elements
 * both in a list and in a map keyed by path and place in group. ClearElements destroys them before
 * the next scenery loads. Listeners hear when loading starts and when it finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class SceneryDataManager
{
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

	public static SceneryDataManager Instance
	{
		get
		{
			if (instance == null)
				instance = new SceneryDataManager ();
			return instance;
		}
	}

	SceneryDataManager ()
	{
		elementInstances = new Dictionary<string, NestedLevelElement> ();
		currentLevelElements = new List<NestedLevelElement> ();
	}

	/// <summary>
	/// Places the scenery's elements, in place of the last scenery's: Sceneries/NAME.dat names each
	/// element's prefab path, place and index, like a level file.
	/// </summary>
	public void LoadScenery (string sceneryName)
	{
		// A missing file logs an error and returns before the loading events fire and before
		// anything is cleared, so the old scenery stays.
		TextAsset sceneryFile = Resources.Load (resourcePath + sceneryName) as TextAsset;
		if (sceneryFile == null) {
			Debug.LogError ("No scenery " + sceneryName);
			return;
		}
		OnSceneryLoadingStarted ();
		ClearElements ();
		SceneryData data = ReadSceneryData (sceneryFile.text);
		foreach (KeyValuePair<string, List<NestedLevelElementSerializable>> elementList in data.elements) {
			// Each prefab is loaded once per path and copied for every record of that path.
			GameObject prefab = Resources.Load (elementList.Key) as GameObject;
			for (int i = 0; i < elementList.Value.Count; i++) {
				GameObject elementObject = UnityEngine.Object.Instantiate (prefab) as GameObject;
				// Renamed to the prefab's name, which drops the "(Clone)" suffix that Instantiate
				// adds.
				elementObject.name = prefab.name;
				NestedLevelElement element = elementObject.GetComponent<NestedLevelElement> ();
				element.elementPath = elementList.Key;
				// The setter places the object from the record and takes the record's index,
				// device class and parameter table.
				element.ElementSerializable = elementList.Value [i];
				currentLevelElements.Add (element);
				// The third record under path Props/Tree gets the key Props/Tree#2. The number is
				// the record's place in its group, not its index attribute.
				elementInstances [elementList.Key + "#" + i] = element;
			}
		}
		Debug.Log ("SceneryDataManager: scenery " + data.settings.name + " loaded with " + currentLevelElements.Count + " elements");
		OnSceneryLoadingFinished ();
	}

	static SceneryData ReadSceneryData (string xml)
	{
		XmlDocument document = new XmlDocument ();
		document.LoadXml (xml);
		SceneryData data = new SceneryData ();
		data.settings = new ScenerySettings ();
		data.settings.name = document.DocumentElement.GetAttribute ("name");
		data.settings.sceneryParameters = new Hashtable ();
		data.elements = new Dictionary<string, List<NestedLevelElementSerializable>> ();
		// GetElementsByTagName finds element nodes at any depth in document order, so each group's
		// list keeps the file's order.
		foreach (XmlElement node in document.DocumentElement.GetElementsByTagName ("element")) {
			NestedLevelElementSerializable element = new NestedLevelElementSerializable ();
			// A missing or non-integer index attribute leaves 0, since TryParse sets its out value
			// to 0 when it fails.
			int.TryParse (node.GetAttribute ("index"), NumberStyles.Integer, CultureInfo.InvariantCulture, out element.index);
			// Every element needs position, rotation and scale attributes; a missing one makes
			// ReadVector fail with an index error. Rotation is read as Euler degrees, turned into
			// a quaternion and stored back as angles, so -90 may come back as 270, which is the
			// same turn.
			element.transformValue = new TransformValue (LevelDataManager.ReadVector (node.GetAttribute ("position")),
				Quaternion.Euler (LevelDataManager.ReadVector (node.GetAttribute ("rotation"))), LevelDataManager.ReadVector (node.GetAttribute ("scale")));
			string path = node.GetAttribute ("path");
			if (!data.elements.ContainsKey (path))
				data.elements [path] = new List<NestedLevelElementSerializable> ();
			data.elements [path].Add (element);
		}
		return data;
	}

	public void ClearElements ()
	{
		// The null check skips elements that are already destroyed, such as one removed at Start
		// on a slower device, since destroyed Unity objects compare equal to null.
		foreach (NestedLevelElement element in currentLevelElements)
			if (element != null)
				UnityEngine.Object.Destroy (element.gameObject);
		currentLevelElements.Clear ();
		// Destroy takes effect at the end of the frame, so the old objects still exist briefly
		// after both collections are emptied.
		elementInstances.Clear ();
	}

	public void DestroySceneryElement (NestedLevelElement element)
	{
		// Only the list is updated here; the element's entry in the path#index map stays.
		currentLevelElements.Remove (element);
		UnityEngine.Object.Destroy (element.gameObject);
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
		public enum LevelParameters
		{
			Param1
		}

		/// <summary>
		/// Taken from the root's name attribute; the parameter table is created empty on read.
		/// </summary>
		public string name;

		public Hashtable sceneryParameters;
	}
}
