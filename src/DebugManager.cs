using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The scene object "DebugManager" that Debugger asks whether a category logs. The categories
/// named in enabledCategories are on from the start; any other is off until it is switched on.
/// </summary>
public class DebugManager : MonoBehaviour
{
	public string[] enabledCategories;
	
	private Dictionary<int, bool> debuggers = new Dictionary<int, bool>();
	
	void Awake()
	{
		if (enabledCategories != null)
		{
			foreach (string category in enabledCategories)
			{
				SetDebuggerEnabled(new Name(category), true);
			}
		}
	}
	
	public bool IsDebuggerEnabled(Name category)
	{
		bool enabled;
		return debuggers.TryGetValue(category.hash, out enabled) && enabled;
	}
	
	public void SetDebuggerEnabled(Name category, bool enabled)
	{
		debuggers[category.hash] = enabled;
		Debug.Log("DebugManager: " + NameTable.Instance().GetName(category) + (enabled ? " on" : " off"));
	}
}
