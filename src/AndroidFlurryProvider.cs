/*
 * Keeps a Flurry analytics session running through a Java plugin. Initialize stores the API key
 * and starts a session, each pause ends the session, and each resume starts it again with the
 * stored key.
 */
using UnityEngine;
using ex2D.util;

public class AndroidFlurryProvider : MonoBehaviour {

    public AndroidFlurryProvider () {}

   	const string PluginClass = "com.plugins.flurry.FlurryPlugin";
   	string apiKey;

	#region AdsProvider Members
	//Implementation of needed events and methods.
   	public void Initialize(Transform parent, string[] ids) { Initialize(ids); }
   	/// <summary>
   	/// ids: "flurry", then the API key.
   	/// </summary>
   	public void Initialize(string[] ids)
   	{
   		// ids[0] is not read, and ids must hold at least two entries.
   		apiKey = ids[1];
   		new AndroidJavaClass(PluginClass).CallStatic("startSession", apiKey);
   	}
   	#endregion

   	void OnApplicationPause(bool pauseStatus)
   	{
   		if(pauseStatus)
   			new AndroidJavaClass(PluginClass).CallStatic("endSession");
   		else
   			new AndroidJavaClass(PluginClass).CallStatic("startSession", apiKey);
   	}
}
