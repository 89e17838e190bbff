/*
 * Shows a modal popup with a message, an image loaded from a URL and up to two buttons, drawn with
 * immediate-mode GUI in a 1280x720 space scaled to the screen. ShowPopup blanks the title and then
 * either starts a coroutine or, on the other branch, stores the arguments, lays out the
 * rectangles, runs the image loader and enables the component so that OnGUI draws. Touches go off
 * when the popup is prepared and come back after a button press, which disables the component and
 * reports the button's text through ClickButtonEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class IOSPopupWithImg : MonoBehaviour, IPopupWithImg {

	private struct PopupParams {
		public string 		title;
		public string 		message;
		public string[] 	buttons;
		public string 		iconUrl;
	}
	
	private bool 					useNativeIOS7Popup;
	private bool 					bigPopup;
	private GUISkin 				popupSkin;
	
	private Rect 					box;
	private Rect 					label;
	private Rect 					icon;
	private Rect[] 					buttonRects;
	
	private Texture 				iconTex = null;
	private PopupParams 			popupParams = new PopupParams();
	
	// Events
	public event AdActionString 	ClickButtonEvent;
	public event AdAction 			DisableAllTouchesEvent;
	public event AdAction 			EnableAllTouchesEvent;
	public event AdAction 			FalseBackFromBackgroundEvent;
	
	private void OnDisableAllTouches() { AdUtils.SafeInvoke( DisableAllTouchesEvent, gameObject ); }
	private void OnEnableAllTouches() { AdUtils.SafeInvoke( EnableAllTouchesEvent, gameObject ); }
	private void OnClickButton( string button ) { AdUtils.SafeInvoke<string>( ClickButtonEvent, gameObject, button ); }
	
	/// <summary>
	/// These two raise the same ClickButtonEvent as a press on the drawn popup, so listeners
	/// receive the button text whichever of these paths reports it.
	/// </summary>
	private void OnPMPopupClick( string button ) { AdUtils.SafeInvoke<string>( ClickButtonEvent, gameObject, button ); }
	private void OnEtceteraPopupClick( string button ) { AdUtils.SafeInvoke<string>( ClickButtonEvent, gameObject, button ); }
	
	private void OnFalseBackFromBackground() { AdUtils.SafeInvoke( FalseBackFromBackgroundEvent, gameObject ); }
	
	/// <summary>
	/// parent is not read. Clearing enabled keeps OnGUI from touching buttonRects, which is still
	/// null, before the first popup is laid out.
	/// </summary>
	public void Initialize( Transform parent ) {
		popupSkin = Resources.Load<GUISkin>( AdUtils.GUI_SKIN_FOLDER_PATH + "PopupSkin" );
		enabled = false;
	}
	
	public void ShowPopup( string imgUrl, string title, string message, string[] buttons ) {
		// prostavlyaem serego chtoby ne dergalo
		title = " ";
		
		// Both branches receive the blanked title, not the caller's.
		if ( useNativeIOS7Popup ) {
			StartCoroutine( StartShowNativeIOS7Popup( imgUrl, title, message, buttons ) );
			
			bigPopup = false;
		} else {
			StartNativeIOS7Popup( imgUrl, title, message, buttons );
			
			bigPopup = true;
		}
	}
	
	private void StartNativeIOS7Popup( string urlImg, string title, string message, string[] buttons ) {
		OnDisableAllTouches();
		
		popupParams.title = title;
		popupParams.message = message;
		popupParams.buttons = buttons;
		// The URL is stored as given, with no lookup.
		popupParams.iconUrl = urlImg;
		
		PrepareIOS7Parameters();
		
		// The loader is stepped to completion inside this call, so none of its yields wait a frame
		// before enabled turns drawing on.
		IEnumerator iconLoader = StartLoadIcon( popupParams.iconUrl );
		while ( iconLoader.MoveNext() ) {}
		
		enabled = true;
	}
	
	private void PrepareIOS7Parameters() {
		// 60% of the 1280 width gives a 768x384 box, centred at (256,168), and a 76.8 icon.
		float width = 1280.0f * 0.6f;
		float height = width * 0.5f;
		float iconSize = width * 0.1f;
		
		PreparePopupRects( width, height, iconSize );
	}
	
	private void PreparePopupRects( float width, float height, float iconSize ) {
		box = new Rect( (1280.0f - width) * 0.5f, (720.0f - height) * 0.5f, width, height );
		label = new Rect( box.x, box.y + iconSize * 1.0f, width, height - iconSize * 1.5f );
		// The image is centred horizontally at x = 601.6 and placed 10% of the box height (38.4)
		// below its top, at y = 206.4.
		icon = new Rect( box.x + width * 0.5f - iconSize * 0.5f, box.y + height * 0.1f, iconSize, iconSize );
		
		buttonRects = new Rect[2];
		buttonRects[0] = new Rect( box.x, box.y + height - iconSize * 0.5f, width, iconSize * 0.5f );
		// With two or more buttons the strip splits into 384-wide halves. With one, buttonRects[1]
		// stays an empty Rect and is never drawn.
		if ( popupParams.buttons.Length > 1 ) {
			buttonRects[0] = new Rect( box.x, box.y + height - iconSize * 0.5f, width * 0.5f, iconSize * 0.5f );
			buttonRects[1] = new Rect( box.x + width * 0.5f, box.y + height - iconSize * 0.5f, width * 0.5f, iconSize * 0.5f );
		}
	}
	
	private void OnGUI() {
		GUI.skin = popupSkin;
		
		if ( bigPopup ) {
			GUI.skin.label.fontSize = (int)( label.height * 0.5f );
		} else {
			GUI.skin.label.fontSize = (int)( label.height * 0.7f );
		}
		
		// The buttons are 38.4 high, so the font is 19 after truncation.
		GUI.skin.button.fontSize = (int)( buttonRects[0].height * 0.5f );
		
		ScalableGUI.BeginScale( 1280.0f, 720.0f );
		{
			GUI.Box( box, "" );
			
			GUI.Label( label, popupParams.message );
			
			GUI.Label( icon, iconTex );
			
			// Buttons beyond the second are not drawn.
			for ( int iBut = 0, countBut = Mathf.Min( buttonRects.Length, popupParams.buttons.Length ); iBut < countBut; ++iBut ) {
				if ( GUI.Button( buttonRects[iBut], popupParams.buttons[iBut] ) ) {
					// Disabling comes first so that the popup stops drawing. The button text is
					// reported before touches come back.
					enabled = false;
					
					OnClickButton( popupParams.buttons[iBut] );
					OnEnableAllTouches();
				}
			}
		}
		ScalableGUI.EndScale();
	}
}
