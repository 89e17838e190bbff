using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Loads files through WWW.
/// </summary>
public static class WWWFileManager
{
	/// <summary>
	/// Loads the bundle of a scene from its path; the callback gets the error, null when it loaded.
	/// </summary>
	public static IEnumerator LoadBundeScene(string path, Action<string> callback)
	{
		WWW www = new WWW(path);
		yield return www;
		Debug.Log("WWWFileManager: " + path + (www.error == null ? " loaded" : " failed: " + www.error));
		callback(www.error);
	}
}
