using UnityEngine;

/// <summary>
/// The plugin manager's player prefs: the values are kept in the engine's PlayerPrefs.
/// </summary>
public static class PMPlayerPrefs
{
	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static string GetString(string key)
	{
		return PlayerPrefs.GetString(key);
	}
}
