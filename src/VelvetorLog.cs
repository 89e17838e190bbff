using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Log of the ad providers; isLogIxveTec switches on the logging of the ad networks' answers.
/// </summary>
public static class VelvetorLog
{
	public static bool isLogIxveTec;

	public static void Log(string text)
	{
		Debug.Log(text);
	}

	public static void DictionaryLog(Dictionary<string, object> dictionary)
	{
		Debug.Log(string.Join(", ", dictionary.Select(pair => pair.Key + "=" + pair.Value)));
	}
}
