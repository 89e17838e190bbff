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
    /// <summary>
    /// Each raiser checks for subscribers first, so firing with no handlers does nothing.
    /// </summary>
    void OnDisableAllTouches() { if(DisableAllTouchesEvent!=null){DisableAllTouchesEvent();}}

    public event AdAction EnableAllTouchesEvent;
    void OnEnableAllTouches() { if (EnableAllTouchesEvent != null) { EnableAllTouchesEvent(); } }

    public event AdActionString ClickButtonEvent;
    void OnClickButton(string button) { if (ClickButtonEvent != null) { ClickButtonEvent(button); } }
    #endregion
	
	/// <summary>
	/// Struct: assigning it copies title and message, but buttons remains a reference to the same
	/// array.
	/// </summary>
	private struct PopupParams {
		public string title;
		public string message;
		public string[] buttons;
	}
	

	private PopupParams popupParams;

	// Use this for initialization
	public virtual void Initialize (Transform parent) {

	}
	
	/// <summary>
	/// Virtual, so a subclass can change how the popup is shown; StartPMPopup is protected so that
	/// overrides can call it.
	/// </summary>
	public virtual void ShowPMPopup (string title, string message, string[] buttons) {

	}
	
	protected void StartPMPopup(string title, string message, string[] buttons) {

	}
	
	protected void PrepareParameters() {

	}

    private void PreparePopupRects(float width, float height) {

	}
	
	/// <summary>
	/// Unity calls OnGUI once per GUI event, possibly several times in one frame.
	/// </summary>
	void OnGUI () {

	}
}
