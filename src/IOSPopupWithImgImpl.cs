using System.Collections;
using UnityEngine;

/// <summary>
/// The picture popup's loading and its buttons pressed from outside.
/// </summary>
public partial class IOSPopupWithImg
{
	/// <summary>
	/// Shows the popup on the next frame, after the touch that asked for it.
	/// </summary>
	private IEnumerator StartShowNativeIOS7Popup( string imgUrl, string title, string message, string[] buttons ) {
		yield return null;
		StartNativeIOS7Popup( imgUrl, title, message, buttons );
	}
	
	private IEnumerator StartLoadIcon( string url ) {
		if ( string.IsNullOrEmpty( url ) )
			yield break;
		WWW www = new WWW( url );
		yield return www;
		if ( www.isDone && string.IsNullOrEmpty( www.error ) )
			iconTex = www.texture;
	}
	
	public void ClickButton1() {
		ClickButton( 0 );
	}
	
	public void ClickButton2() {
		ClickButton( 1 );
	}
	
	/// <summary>
	/// Same as a tap on the popup's button: the popup closes and tells which.
	/// </summary>
	private void ClickButton( int index ) {
		enabled = false;
		OnClickButton( popupParams.buttons[index] );
		OnEnableAllTouches();
	}
}
