/*
 * Draws an app-promotion popup with an optional icon in the Unity editor through OnGUI. Initialize
 * maps each app id to an icon URL taken from "id=url" strings. ShowPopup stores the text and
 * buttons, starts a download of the icon when the app has a URL, and turns the popup on. OnGUI
 * draws the popup every frame until a button is clicked, which hides it and raises
 * ClickButtonEvent with that button's text.
 */
using System.Collections.Generic;
using P31;
using UnityEngine;

public class EditorPopupWithIcon : MonoBehaviour, IPopupWithIcon {

    #region Events
    /// <summary>
    /// The click event passes the button text.
    /// </summary>
    private AdActionString clickButtonEvent;
    public event AdActionString ClickButtonEvent
    {
        add { clickButtonEvent += value; }
        remove { clickButtonEvent -= value; }
    }
    #endregion

    #region Event Callbacks

    private void OnClickButton(string button)
    {
        if (clickButtonEvent != null)
        {
            clickButtonEvent(button);
        }
    }
    #endregion

    #region app can fetch data from dictionary after initialize
    private Dictionary<string, string> iconsUrl;

    /// <summary>
    /// Counts icon downloads in progress: LoadIcon raises it before the request and lowers it when
    /// the request ends.
    /// </summary>
    private int iconSemafor;
    #endregion

    #region IPopupWithIcon methods

    public void Initialize( Transform parent, string[] apps)
    {
        iconSemafor = 0;
        iconsUrl = new Dictionary<string, string>();
        foreach (string app in apps)
        {
            string[] parts = app.Split('=');
            // For "A=U" the id is A and the URL U; an entry without '=' maps to an empty URL,
            // which ShowPopup treats as no icon. Text after a second '=' is dropped, and a
            // repeated id keeps the last URL.
            iconsUrl[parts[0]] = parts.Length > 1 ? parts[1] : "";
        }
    }

    /// <summary>
    /// The device tells whether the app is installed.
    /// </summary>
    public bool IsAppInstalled(string appId)
    {
        return EtceteraPlugin.isAppInstalled(appId);
    }

    Texture tex;
    bool popupActive;
    string title;
    string message;
    string[] buttons;
    string popupAppId;

    public void ShowPopup(string appId, string title, string message, string[] buttons)
    {
        this.popupAppId = appId;
        this.title = title;
        this.message = message;
        this.buttons = buttons;
        // The previous icon is dropped first, so a popup with no URL draws no stale image.
        tex = null;
        // appId must be one of the ids passed to Initialize; the dictionary indexer throws
        // KeyNotFoundException for any other.
        if (!string.IsNullOrEmpty(iconsUrl[appId]))
        {
            StartCoroutine(LoadIcon(iconsUrl[appId]));
        }
        popupActive = true;
        Debug.Log("EditorPopupWithIcon: " + title + " [" + string.Join(", ", buttons) + "]");
    }

    System.Collections.IEnumerator LoadIcon(string url)
    {
        iconSemafor++;
        WWW www = new WWW(url);
        // The coroutine resumes once the download ends; on an error tex stays null and the popup
        // is drawn without an icon.
        yield return www;
        iconSemafor--;
        if (string.IsNullOrEmpty(www.error))
        {
            tex = www.texture;
        }
    }

    void OnGUI()
    {
        if (!popupActive)
            return;
        GUI.Label(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, 30), title);
        GUI.Label(new Rect(Screen.width / 4, Screen.height / 4 + 40, 64, 64), tex);
        GUI.Label(new Rect(Screen.width / 4 + 70, Screen.height / 4 + 40, Screen.width / 2 - 70, 60), message);
        for (int i = 0; i < buttons.Length; i++)
        {
            // Buttons are placed 110 pixels apart starting at a quarter of the screen width, so
            // three 100-pixel buttons span 320 pixels.
            if (GUI.Button(new Rect(Screen.width / 4 + i * 110, Screen.height / 2, 100, 30), buttons[i]))
            {
                popupActive = false;
                Debug.Log("EditorPopupWithIcon: " + buttons[i] + " clicked for " + popupAppId);
                OnClickButton(buttons[i]);
            }
        }
    }
    #endregion
    
}
