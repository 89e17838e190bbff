using UnityEngine;

/// <summary>
/// Opens or closes the named menu following the switch.
/// </summary>
public class ToggleMenuCommand : SwitchButtonCommand
{
    public string menuName;

    #region MonoBehaviour
    protected virtual void Start()
    {
    }

    private void OnDestroy()
    {
    }
    #endregion
    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool obj, SwitchButton button)
    {
        // Skips events reaching a destroyed component.
        if (this == null)
            return;

        if (button.State == false)
            Disable();
        else Enable();
    }
    #endregion
    protected virtual void HandleMenuManagerInstanceMenuOpen(Menu obj)
    {
    }
    protected virtual void HandleMenuManagerInstanceMenuClose(Menu obj)
    {
    }

    protected virtual void Enable()
    {
    }

    protected virtual void Disable()
    {
    }
}
