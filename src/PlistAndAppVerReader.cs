/*
 * Declares native entry points that are statically linked into the player under the "__Internal"
 * library name. They read app, device and store details. The class also exposes a Facebook
 * app-activation call that callers reach through a public static method.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class PlistAndAppVerReader : MonoBehaviour {
    private static PlistAndAppVerReader instance = null;
    private static GameObject go;
    private static string advertisingId;
    private static string deviceType;
    private static string deviceTypeString;
    /// <summary>
    /// appId is the only public field; the test screen reads it directly.
    /// </summary>
    public static string appId;

	/// <summary>
	/// Each extern entry point is resolved when it is first called, so a build without a matching
	/// native symbol fails at that call and not at startup.
	/// </summary>
	[ DllImport ("__Internal")]
	private static extern string _GetAppVersion();

	[ DllImport ("__Internal")]
	private static extern string _GetBundleIdentifier();
	
	[ DllImport ("__Internal")]
	private static extern string _GetPlist(string filename);

	[ DllImport ("__Internal")]
	private static extern bool _CanShowAppstoreInWindow();
	
	
	[ DllImport ("__Internal")]
	private static extern float _GetOSVersion();
	
	[ DllImport ("__Internal")]
	private static extern string _GetAppstoreLang();
	
	[ DllImport ("__Internal")]
	private static extern bool _HasApp(string productName);
	
	[ DllImport ("__Internal")]
	private static extern bool _HasAppById(string appId);
	
	[ DllImport ("__Internal")]
	private static extern bool _UseOpenGL2();
	
	[ DllImport ("__Internal")]
	private static extern string _GetDeviceType();
	
	[ DllImport ("__Internal")]
	private static extern string _GetDeviceTypeString();
	
	[ DllImport ("__Internal")]
	private static extern int _GetFPS();

	[DllImport("__Internal")]
	private static extern string _GetAdvertisingId();

    /// <summary>
    /// The managed side of the Facebook "activate app" call: off the device it only logs.
    /// </summary>
    private static void _FBActivateApp()
    {
        Debug.Log("PlistAndAppVerReader: FB activate app");
	}

    /// <summary>
    /// This is the entry point callers use. It forwards to the managed stub above, which only
    /// writes a log line.
    /// </summary>
    public static void FBActivateApp()
    {
        _FBActivateApp();
	}

}
