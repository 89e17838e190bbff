using UnityEngine;

public interface IPopupWithImg
{
    // fired when user select any button from popover
    event AdActionString ClickButtonEvent;
    // fired when the view with popup started to display
    event AdAction DisableAllTouchesEvent;
    // fired when the view with popup closed
    event AdAction EnableAllTouchesEvent;
    //used when the popover closed due to user select command showing something outside, so when user return need to fire this event
    event AdAction FalseBackFromBackgroundEvent;

    void Initialize(Transform parent);
    /// <summary>
    /// Returns nothing; the chosen button arrives through ClickButtonEvent, and the image is given
    /// as a URL, not a texture.
    /// </summary>
    void ShowPopup(string imgUrl, string title, string message, string[] buttons);
    void ClickButton1();
    void ClickButton2();
}
