using System.Collections;
using UnityEngine;

/// <summary>
/// The icon popup's apps, its icons and the popup shown once they are there.
/// </summary>
public partial class IOSPopupWithIcon
{
	/// <summary>
	/// The apps come as "appId=iconUrl"; an app without a URL shows no icon.
	/// </summary>
	private IEnumerator StartInitialize( string[] apps ) {
		foreach ( string app in apps ) {
			string[] parts = app.Split( '=' );
			iconsUrl[parts[0]] = parts.Length > 1 ? parts[1] : "";
		}
		yield break;
	}
	
	/// <summary>
	/// Shows the popup on the next frame, after the touch that asked for it.
	/// </summary>
	private IEnumerator StartShowNativeIOS7Popup( string appId, string title, string message, string[] buttons ) {
		yield return null;
		StartNativeIOS7Popup( appId, title, message, buttons );
	}
	
	private IEnumerator StartLoadIcon( string url ) {
		if ( string.IsNullOrEmpty( url ) )
			yield break;
		WWW www = new WWW( url );
		yield return www;
		if ( www.isDone && string.IsNullOrEmpty( www.error ) )
			iconTex = www.texture;
	}
	
	/// <summary>
	/// The device tells whether the app is installed.
	/// </summary>
	public bool IsAppInstalled( string appId ) {
		return EtceteraPlugin.isAppInstalled( appId );
	}
}
