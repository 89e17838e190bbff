using UnityEngine;

/// <summary>
/// The game's remote switches: the full version, and the star count from which star items are
/// offered for money.
/// </summary>
public class RemoteValuesHandler
{
	public const string fullVersionKey = "FullVersion";

	public int TurnedOnIAPForStarCount;

	public void EnableFullVersion()
	{
		PlayerPrefs.SetInt(fullVersionKey, 1);
		Debug.Log("RemoteValuesHandler: full version");
	}

	/// <summary>
	/// A remote value by its key, kept in the player prefs like the full version; empty where
	/// none was given.
	/// </summary>
	public string GetValue(string key)
	{
		return PlayerPrefs.GetString(key);
	}
}
