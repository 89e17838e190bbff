using System.Collections.Generic;
using UnityEngine;

public class PMPopup : MonoBehaviour {

	private bool usePMPopup;
	private bool bigPopup;

	private GUISkin popupSkin;
	private Rect box;
	private Rect label;
	private Rect icon;

	private Rect[] buttonRects;

    #region Events
    public event AdAction DisableAllTouchesEvent;
    void OnDisableAllTouches() { if(DisableAllTouchesEvent!=null){DisableAllTouchesEvent();}}

    public event AdAction EnableAllTouchesEvent;
    void OnEnableAllTouches() { if (EnableAllTouchesEvent != null) { EnableAllTouchesEvent(); } }

    public event AdActionString ClickButtonEvent;
    void OnClickButton(string button) { if (ClickButtonEvent != null) { ClickButtonEvent(button); } }
    #endregion
	
	private struct PopupParams {
		public string title;
		public string message;
		public string[] buttons;
	}
	

	private PopupParams popupParams;

	/// <summary>
	/// The captions of the buttons added by key, and their keys.
	/// </summary>
	private readonly List<string> buttonCaptions = new List<string>();
	private readonly Dictionary<string, string> buttonKeys = new Dictionary<string, string>();

	// Use this for initialization
	public virtual void Initialize (Transform parent) {
		transform.parent = parent;
	}
	
	public virtual void ShowPMPopup (string title, string message, string[] buttons) {
		StartPMPopup(title, message, buttons);
	}
	
	protected void StartPMPopup(string title, string message, string[] buttons) {
		popupParams.title = title;
		popupParams.message = message;
		popupParams.buttons = buttons;
		PrepareParameters();
		usePMPopup = true;
		OnDisableAllTouches();
	}
	
	/// <summary>
	/// A long message takes the big popup.
	/// </summary>
	protected void PrepareParameters() {
		bigPopup = popupParams.message.Length > 120;
		PreparePopupRects(Screen.width * (bigPopup ? 0.8f : 0.5f), Screen.height * (bigPopup ? 0.6f : 0.4f));
	}

    private void PreparePopupRects(float width, float height) {
		box = new Rect((Screen.width - width) / 2, (Screen.height - height) / 2, width, height);
		label = new Rect(box.x + 10, box.y + 10, width - 20, height / 2);
		buttonRects = new Rect[popupParams.buttons.Length];
		for (int i = 0; i < buttonRects.Length; i++)
			buttonRects[i] = new Rect(box.x + i * width / buttonRects.Length, box.y + height - 40, width / buttonRects.Length - 10, 30);
	}

	protected void AddButton(string caption, string key) {
		buttonCaptions.Add(caption);
		buttonKeys[caption] = key;
	}

	protected void ExecuteAction(System.Action<string, string> action, string title, string text) {
		action(title, text);
	}

	/// <summary>
	/// The popup with the buttons added by key.
	/// </summary>
	protected void Show(string title, string text) {
		ShowPMPopup(title, text, buttonCaptions.ToArray());
	}

	protected void Hide() {
		usePMPopup = false;
		OnEnableAllTouches();
	}
	
	/// <summary>
	/// Unity calls OnGUI once per GUI event, possibly several times in one frame. A click closes the
	/// popup and tells its button: its key to the popup's own OnButtonPressed, where it was added by
	/// key.
	/// </summary>
	void OnGUI () {
		if (!usePMPopup)
			return;
		GUI.Label(label, popupParams.title + ": " + popupParams.message);
		for (int i = 0; i < buttonRects.Length; i++) {
			if (GUI.Button(buttonRects[i], popupParams.buttons[i])) {
				string button = popupParams.buttons[i];
				Hide();
				OnClickButton(button);
				if (buttonKeys.ContainsKey(button))
					SendMessage("OnButtonPressed", buttonKeys[button]);
			}
		}
	}
}
