using UnityEngine;

/// <summary>
/// Button choices from ShowPopup come back only through ClickButtonEvent.
/// </summary>
public interface IPopupWithIcon 
{
    // fired when user select any button from popover
    event AdActionString ClickButtonEvent;
    // using to check if there is client app to communicate
    bool IsAppInstalled(string appId);
    void Initialize(Transform parent, string[] apps);
    void ShowPopup(string appId, string title, string message, string[] buttons);
}
