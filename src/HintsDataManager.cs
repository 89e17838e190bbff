using System.Xml.Serialization;
using UnityEngine;
using Settings;

/// <summary>
/// Singleton: the constructor is private and the instance is static.
/// </summary>
public class HintsDataManager
{
	/// <summary>
	/// These parts join into resource paths under the level data folder.
	/// </summary>
	private readonly string resourcePath = "0_LevelData/";
	private readonly string resourceFolder = "Hints";
	private readonly string resourceExtension = ".xml";
	private readonly string defaultHintsFileName = "Default";
	private readonly string hintsFileAppendix = "Hints";
	
	/// <summary>
	/// Hint arrays per game mode, plus a default set.
	/// </summary>
	private SerializableDictionary<GameMode, string[]> hintsModeData;
	private string[] defaultHintsData;
	
	private static HintsDataManager instance;
	
	private HintsDataManager()
	{
	}

	public void SaveHintsFile(string[] hints)
	{
	}
	
	void LoadAllHints()
	{
		// The default hints are the Delivery mode's set.
		defaultHintsData = hintsModeData[GameMode.Delivery];
	}
}
