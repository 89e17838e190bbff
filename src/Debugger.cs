/*
 * Sends log messages through Unity's console, one category at a time, using the DebugManager
 * component on the scene object named "DebugManager". Every method looks that object up by name on
 * each call. If the object or its component is missing, the call does nothing and reports nothing.
 * Log, LogWarning and LogError print only when the manager says the category is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class Debugger
{
	private static Dictionary<int, bool> debuggers = null;
	
	public static void Log(Name category, string text)
	{
		GameObject host = GameObject.Find("DebugManager");
		if (host != null)
		{
			DebugManager debugger = host.GetComponent("DebugManager") as DebugManager;
			if (debugger != null && debugger.IsDebuggerEnabled(category) == true)
			{
				Debug.Log(text);
			}
		}
	}
	
	public static void LogWarning(Name category, string text)
	{
		GameObject host = GameObject.Find("DebugManager");
		if (host != null)
		{
			DebugManager debugger = host.GetComponent("DebugManager") as DebugManager;
			if (debugger != null && debugger.IsDebuggerEnabled(category) == true)
			{
				Debug.LogWarning(text);
			}
		}
	}
	
	public static void LogError(Name category, string text)
	{
		GameObject host = GameObject.Find("DebugManager");
		if (host != null)
		{
			DebugManager debugger = host.GetComponent("DebugManager") as DebugManager;
			if (debugger != null && debugger.IsDebuggerEnabled(category) == true)
			{
				Debug.LogError(text);
			}
		}
	}
	
	/// <summary>
	/// Enabling a category while no DebugManager object exists has no effect, and the request is
	/// not kept for later.
	/// </summary>
	public static void SetDebuggerEnabled(Name category, bool enabled)
	{
		GameObject host = GameObject.Find("DebugManager");
		if (host != null)
		{
			DebugManager debugger = host.GetComponent("DebugManager") as DebugManager;
			if (debugger != null)
			{
				debugger.SetDebuggerEnabled(category, enabled);
			}
		}
	}
}
