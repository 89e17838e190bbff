/*
 * Loads one XML resource of hints, keyed by game mode, on first use. It then serves the hint whose
 * number GameSettings holds, from the list for the mode being played.
 */
using System.Xml.Serialization;
using UnityEngine;
using Settings;

public class HintsDataManager
{
	private readonly string resourcePath = "0_LevelData/";
	private readonly string resourceFolder = "Hints";
	private readonly string resourceExtension = ".xml";
	private readonly string defaultHintsFileName = "Default";
	private readonly string hintsFileAppendix = "Hints";
	
	private SerializableDictionary<GameMode, string[]> hintsModeData;
	private string[] defaultHintsData;
	
	private static HintsDataManager instance;
	
	public static HintsDataManager Instance
	{
		get
		{
			// Created on first use, which is also when the hints file is read.
			if (instance == null)
				instance = new HintsDataManager();
			return instance;
		}
	}

	private HintsDataManager()
	{
		LoadAllHints();
	}

	/// <summary>
	/// The hints of the mode being played, else the default ones.
	/// </summary>
	string[] CurrentHints
	{
		get
		{
			string[] hints;
			// A mode with no entry in the file falls back to the Delivery hints.
			return hintsModeData.TryGetValue(GameSettings.Instance.loadedLevelSettings.GameMode, out hints) ? hints : defaultHintsData;
		}
	}

	public int HintsCount
	{
		get { return CurrentHints.Length; }
	}

	public Hint GetHint()
	{
		// The stored number wraps around the list: 7 with 5 hints gives index 2. The number must
		// not be negative, and an empty list makes the modulo throw.
		int index = GameSettings.Instance.CurrentHint % HintsCount;
		return new Hint(index, CurrentHints[index]);
	}

	public void SaveHintsFile(string[] hints)
	{
	}
	
	/// <summary>
	/// One file holds the hints of every mode, by mode.
	/// </summary>
	void LoadAllHints()
	{
		// The parts join to 0_LevelData/Hints/DefaultHints, with no extension, as Resources.Load
		// takes none.
		TextAsset hintsFile = Resources.Load(resourcePath + resourceFolder + "/" + defaultHintsFileName + hintsFileAppendix) as TextAsset;
		XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<GameMode, string[]>));
		hintsModeData = (SerializableDictionary<GameMode, string[]>)serializer.Deserialize(new System.IO.StringReader(hintsFile.text));
		defaultHintsData = hintsModeData[GameMode.Delivery];
	}
}
