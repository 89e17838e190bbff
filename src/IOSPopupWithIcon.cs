/*
 * Shows a modal popup with a message, an app icon and up to two buttons, drawn with immediate-mode
 * GUI in a 1280x720 space that ScalableGUI scales to the screen. ShowPopup either starts a
 * coroutine or, on the other branch, fills popupParams with the arguments and the app's icon URL,
 * lays out the rectangles, runs the icon loader and enables the component so that OnGUI draws.
 * StartNativeIOS7Popup switches touches off. A button press switches them back on after it
 * disables the component and reports the button's text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class IOSPopupWithIcon : MonoBehaviour, IPopupWithIcon {

	private struct PopupParams {
		public string 		title;
		public string 		message;
		public string[] 	buttons;
		public string 		iconUrl;
	}
	
	private Dictionary<string, string>	iconsUrl;
	private Dictionary<string, string> 	productNames;
	private int 						iconSemafor;
	
	private bool 						useNativeIOS7Popup;
	private bool 						bigPopup;
	private GUISkin 					popupSkin;
	
	private Rect 						box;
	private Rect 						label;
	private Rect 						icon;
	private Rect[] 						buttonRects;
	
	private Texture 					iconTex = null;
	private PopupParams 				popupParams = new PopupParams();
	
	// Events
	public event AdAction 			DisableAllTouchesEvent;
	public event AdAction 			EnableAllTouchesEvent;
	public event AdActionString 	ClickButtonEvent;
	
	private void OnDisableAllTouches() { AdUtils.SafeInvoke( DisableAllTouchesEvent, gameObject ); }
	private void OnEnableAllTouches() { AdUtils.SafeInvoke( EnableAllTouchesEvent, gameObject ); }
	private void OnClickButton( string button ) { AdUtils.SafeInvoke<string>( ClickButtonEvent, gameObject, button ); }
		
	/// <summary>
	/// The coroutine started here keeps running after enabled is cleared, because disabling a
	/// component does not stop its coroutines. Clearing enabled keeps OnGUI, which reads
	/// buttonRects and popupParams, from running before a popup has been laid out.
	/// </summary>
	public void Initialize( Transform parent, string[] apps ) {
		useNativeIOS7Popup = true;
		
		iconSemafor = 0;
		iconsUrl = new Dictionary<string, string>();
		StartCoroutine( StartInitialize( apps ) );
		
		popupSkin = Resources.Load<GUISkin>( AdUtils.GUI_SKIN_FOLDER_PATH + "PopupSkin" );
		enabled = false;
	}
	
	/// <summary>
	/// Setting bigPopup after the call is enough, because drawing only happens in later OnGUI
	/// passes.
	/// </summary>
	public void ShowPopup( string appId, string title, string message, string[] buttons ) {
		if ( useNativeIOS7Popup ) {
			StartCoroutine( StartShowNativeIOS7Popup( appId, title, message, buttons ) );
			
			bigPopup = false;
		} else {
			StartNativeIOS7Popup( appId, title, message, buttons );
			
			bigPopup = true;
		}
	}
	
	private void StartNativeIOS7Popup( string appId, string title, string message, string[] buttons ) {
		OnDisableAllTouches();
		
		popupParams.title = title;
		popupParams.message = message;
		popupParams.buttons = buttons;
		// The indexer throws KeyNotFoundException when iconsUrl has no entry for appId.
		popupParams.iconUrl = iconsUrl[appId];
		
		// This has to come after the buttons are stored, because PreparePopupRects reads
		// popupParams.buttons.Length.
		PrepareIOS7Parameters();
		
		IEnumerator iconLoader = StartLoadIcon( popupParams.iconUrl );
		// Drives the loader to its end within this call instead of as a coroutine, so every one of
		// its steps has run before drawing is enabled. Yielded values are skipped without waiting
		// a frame.
		while ( iconLoader.MoveNext() ) {}
		
		enabled = true;
	}
	
	private void PrepareIOS7Parameters() {
		// Sizes are in the 1280x720 screen that OnGUI scales to the real one: a 768x384 box and a
		// 76.8 icon.
		float width = 1280.0f * 0.6f;
		float height = width * 0.5f;
		float iconSize = width * 0.1f;
		
		PreparePopupRects( width, height, iconSize );
	}
	
	private void PreparePopupRects( float width, float height, float iconSize ) {
		box = new Rect( (1280.0f - width) * 0.5f, (720.0f - height) * 0.5f, width, height );
		// The label starts one icon height (76.8) below the box top and is 384 - 115.2 = 268.8
		// high.
		label = new Rect( box.x, box.y + iconSize * 1.0f, width, height - iconSize * 1.5f );
		icon = new Rect( box.x + width * 0.5f - iconSize * 0.5f, box.y + height * 0.1f, iconSize, iconSize );
		
		buttonRects = new Rect[2];
		buttonRects[0] = new Rect( box.x, box.y + height - iconSize * 0.5f, width, iconSize * 0.5f );
		// With the box at (256,168), the button strip is at y = 513.6 and is 38.4 high. One button
		// spans all 768 units. Two buttons become 384-wide halves at x=256 and x=640, and
		// buttonRects[1] stays an empty Rect otherwise.
		if ( popupParams.buttons.Length > 1 ) {
			buttonRects[0] = new Rect( box.x, box.y + height - iconSize * 0.5f, width * 0.5f, iconSize * 0.5f );
			buttonRects[1] = new Rect( box.x + width * 0.5f, box.y + height - iconSize * 0.5f, width * 0.5f, iconSize * 0.5f );
		}
	}
	
	private void OnGUI() {
		GUI.skin = popupSkin;
		
		if ( bigPopup ) {
			// For the 268.8-high label this gives 134 or 188 after truncation. The sizes are in
			// 1280x720 units, because scaling starts afterwards.
			GUI.skin.label.fontSize = (int)( label.height * 0.5f );
		} else {
			GUI.skin.label.fontSize = (int)( label.height * 0.7f );
		}
		
		GUI.skin.button.fontSize = (int)( buttonRects[0].height * 0.5f );
		
		ScalableGUI.BeginScale( 1280.0f, 720.0f );
		{
			GUI.Box( box, "" );
			
			GUI.Label( label, popupParams.message );
			
			GUI.Label( icon, iconTex );
			
			// At most two buttons are drawn even if more are given, and none if the array is
			// empty.
			for ( int iBut = 0, countBut = Mathf.Min( buttonRects.Length, popupParams.buttons.Length ); iBut < countBut; ++iBut ) {
				if ( GUI.Button( buttonRects[iBut], popupParams.buttons[iBut] ) ) {
					// Disabling first stops further drawing. The click is reported before touches
					// come back.
					enabled = false;
					
					OnClickButton( popupParams.buttons[iBut] );
					OnEnableAllTouches();
				}
			}
		}
		ScalableGUI.EndScale();
	}
}
