using UnityEngine;

/// <summary>
/// Quick log of the ad providers.
/// </summary>
public static class QL
{
	public static void Log(string text)
	{
		Debug.Log(text);
	}
}
