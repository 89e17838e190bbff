/*
 * Keeps a switch button and a named menu in step: switching on opens the menu and switching off
 * closes it, while the menu's own open and close events set the button's state.
 */
using UnityEngine;

public class ToggleMenuCommand : SwitchButtonCommand
{
    public string menuName;

    #region MonoBehaviour
    /// <summary>
    /// Virtual, so an override calls base.Start, or menu events never reach the button.
    /// </summary>
    protected virtual void Start()
    {
        MenuManager.InstanceMenuOpen += HandleMenuManagerInstanceMenuOpen;
        MenuManager.InstanceMenuClose += HandleMenuManagerInstanceMenuClose;
    }

    private void OnDestroy()
    {
        MenuManager.InstanceMenuOpen -= HandleMenuManagerInstanceMenuOpen;
        MenuManager.InstanceMenuClose -= HandleMenuManagerInstanceMenuClose;
    }
    #endregion
    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        // Unity reports a destroyed component as null; nothing here removes this handler from the
        // button, so a destroyed command returns early.
        if (this == null)
            return;

        if (button.State == false)
            Disable();
        else Enable();
    }
    #endregion
    protected virtual void HandleMenuManagerInstanceMenuOpen(Menu menu)
    {
        if (menu.name == menuName)
            button.State = true;
    }
    protected virtual void HandleMenuManagerInstanceMenuClose(Menu menu)
    {
        if (menu.name == menuName)
            button.State = false;
    }

    protected virtual void Enable()
    {
        MenuManager.Instance.OpenMenu(menuName);
    }

    protected virtual void Disable()
    {
        MenuManager.Instance.CloseMenu(menuName);
    }
}
