using UnityEngine;

/// <summary>
/// The game's stored values, kept in the player prefs.
/// </summary>
public static class Store
{
	public static float GetFloat(string key)
	{
		return PlayerPrefs.GetFloat(key);
	}
}
