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
}
