using UnityEngine;

/// <summary>
/// The game's saved integers, in the player prefs under their key's name; a key of a mode, a
/// difficulty and a vehicle is kept apart for each of them.
/// </summary>
public static class Storage
{
	public static int GetInt(string key, int defaultValue = 0)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static int GetInt(PrefNamesInt key, int defaultValue = 0)
	{
		return GetInt(key.ToString(), defaultValue);
	}

	public static int GetInt(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, PrefNamesInt key, int defaultValue)
	{
		return GetInt(Key(gameMode, gameDifficulty, vehicleType, key), defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public static void SetInt(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, PrefNamesInt key, int value)
	{
		SetInt(Key(gameMode, gameDifficulty, vehicleType, key), value);
	}

	static string Key(GameMode gameMode, GameDifficulty gameDifficulty, VehicleType vehicleType, PrefNamesInt key)
	{
		return gameMode + "@" + gameDifficulty + "@" + vehicleType + "@" + key;
	}
}
