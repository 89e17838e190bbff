// Stand-in for the Flurry analytics Java plugin (outside code that can't be had): it keeps the API
// key and whether a session is open; it answers nothing.
using UnityEngine;

[JavaClass("com.plugins.flurry.FlurryPlugin")]
public static class FlurryPlugin
{
	static string apiKey;
	static bool isSessionOpen;

	public static void startSession(string key)
	{
		apiKey = key;
		isSessionOpen = true;
		Debug.Log("Flurry: session started for " + key);
	}

	public static void endSession()
	{
		isSessionOpen = false;
		Debug.Log("Flurry: session ended");
	}
}
