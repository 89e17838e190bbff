using UnityEngine;

/// <summary>
/// What kind of player the game runs in.
/// </summary>
public static class DeviceTest
{
	public static bool IsWebPlayerRuntime
	{
		get { return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer; }
	}

	public static bool IsPCStandalone
	{
		get { return Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer; }
	}
}
