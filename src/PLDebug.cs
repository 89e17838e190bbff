using UnityEngine;

/// <summary>
/// The plugin manager's log: each line goes to the engine's log.
/// </summary>
public static class PLDebug
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void LogGUI(string message)
	{
		Debug.Log(message);
	}
}
