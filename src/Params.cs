using System.Collections.Generic;

/// <summary>
/// The leaderboards of the Google Play plugin: the default one and each board's id by name.
/// </summary>
public static class Params
{
	public static string leaderboardIdentifier = "";
	public static KeyValuePair<string, string>[] leaderboardID = new KeyValuePair<string, string>[0];
}
