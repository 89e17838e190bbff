using UnityEngine;

/// <summary>
/// Debug log whose lines are tagged with the kind of message.
/// </summary>
public static class tmProDebag
{
	public static void Log(string text, MessageTypeDebag type)
	{
		Debug.Log(type + ": " + text);
	}
}
