using UnityEngine;

/// <summary>
/// Where the managers publish what they did; it goes to the log.
/// </summary>
public static class Notifications
{
	public static void Publish(string message)
	{
		Debug.Log(message);
	}
}
