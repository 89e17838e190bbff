using System.Collections.Generic;
using P31;
using UnityEngine;

/// <summary>
/// Editor version of the icon popup, drawn with OnGUI.
/// </summary>
public class EditorPopupWithIcon : MonoBehaviour, IPopupWithIcon {

    #region Events
    /// <summary>
    /// The click event passes the button text, but its accessors drop handlers.
    /// </summary>
    private AdActionString clickButtonEvent;
    public event AdActionString ClickButtonEvent
    {
        add { }
        remove { }
    }
    #endregion

    #region Event Callbacks

    private void OnClickButton(string button)
    {
    }
    #endregion

    #region app can fetch data from dictionary after initialize
    /// <summary>
    /// After Initialize, app ids map to icon URLs.
    /// </summary>
    private Dictionary<string, string> iconsUrl;

    /// <summary>
    /// Counts icon loads that are still pending.
    /// </summary>
    private int iconSemafor;
    #endregion

    #region IPopupWithIcon methods

    /// <summary>
    /// Receives the app ids whose icons are used in popups.
    /// </summary>
    public void Initialize( Transform parent, string[] apps)
    {
    }

    Texture tex;
    bool popupActive;
    string title;
    string message;
    string[] buttons;
    string popupAppId;

    /// <summary>
    /// Stores the popup data so OnGUI can show it.
    /// </summary>
    public void ShowPopup(string appId, string title, string message, string[] buttons)
    {
    }

    void OnGUI()
    {

    }
    #endregion
    
}
