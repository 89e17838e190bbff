using System;
using UnityEngine;

/// <summary>
/// Helpers the ad providers and popups share: raising their events and where their GUI skins are.
/// </summary>
public static class AdUtils
{
	/// <summary>
	/// The Resources folder of the popups' GUI skins.
	/// </summary>
	public const string GUI_SKIN_FOLDER_PATH = "GUISkins/";

	/// <summary>
	/// Raises an event that may have no listener; a listener that throws is logged with the
	/// object that raised it, and the caller goes on.
	/// </summary>
	public static void SafeInvoke(AdAction action, GameObject sender)
	{
		SafeInvoke<object>(action, sender, null);
	}

	public static void SafeInvoke<T>(Delegate action, GameObject sender, T value)
	{
		if (action == null)
			return;
		try
		{
			if (action is AdAction)
				((AdAction)action)();
			else
				action.DynamicInvoke(value);
		}
		catch (Exception e)
		{
			Debug.LogError(sender.name + ": " + e);
		}
	}
}
