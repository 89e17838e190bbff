using UnityEngine;

/// <summary>
/// The hosts of the plugin manager's content, kept in the prefs (Host, DevHost); the editor builds
/// the development URL from them.
/// </summary>
public static class PMLanguageSettings
{
	public static string LoadHost()
	{
		return PlayerPrefs.GetString("Host");
	}

	public static string LoadDevHost()
	{
		return PlayerPrefs.GetString("DevHost");
	}
}
