using UnityEngine;

/// <summary>
/// The plugin manager's log.
/// </summary>
public static class PMLogZenmetor
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}
}
