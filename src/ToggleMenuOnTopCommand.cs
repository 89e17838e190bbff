using UnityEngine;

/// <summary>
/// Toggles a menu on top and can also follow menu open events.
/// </summary>
public class ToggleMenuOnTopCommand : SwitchButtonCommand
{
    public string menuName;
    public bool reactOnMenuOpen;

    private Menu servedMenu;


    #region MonoBehaviour
    void Start()
    {
    }

    private void OnDestroy()
    {
    }

    #endregion
    #region Menu
    protected void HandleMenuManagerInstanceMenuOpen(Menu obj)
    {
    }

    protected void HandleMenuManagerInstanceMenuClose(Menu obj)
    {
    }

    #endregion
    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool obj, SwitchButton button)
    {
    }
    #endregion
}
