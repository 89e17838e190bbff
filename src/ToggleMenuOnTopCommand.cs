/*
 * Ties a switch button to a menu opened on top of others: on opens menuName on top, and off closes
 * it. The menu closing always turns the button off, while its opening turns the button on only
 * when reactOnMenuOpen is set. The menu is looked up once at Start and compared by reference, so
 * it must be known to MenuManager by then.
 */
using UnityEngine;

public class ToggleMenuOnTopCommand : SwitchButtonCommand
{
    public string menuName;
    public bool reactOnMenuOpen;

    private Menu servedMenu;


    #region MonoBehaviour
    void Start()
    {
        servedMenu = MenuManager.Instance.GetMenu(menuName);
        MenuManager.InstanceMenuOpen += HandleMenuManagerInstanceMenuOpen;
        MenuManager.InstanceMenuClose += HandleMenuManagerInstanceMenuClose;
    }

    private void OnDestroy()
    {
        MenuManager.InstanceMenuOpen -= HandleMenuManagerInstanceMenuOpen;
        MenuManager.InstanceMenuClose -= HandleMenuManagerInstanceMenuClose;
    }

    #endregion
    #region Menu
    protected void HandleMenuManagerInstanceMenuOpen(Menu menu)
    {
        if (reactOnMenuOpen && menu == servedMenu)
            button.State = true;
    }

    protected void HandleMenuManagerInstanceMenuClose(Menu menu)
    {
        if (menu == servedMenu)
            button.State = false;
    }

    #endregion
    #region SwitchButtonCommand
    protected override void HandleButtonStateChange(bool state, SwitchButton button)
    {
        if (this == null)
            return;

        if (button.State)
            MenuManager.Instance.OpenMenuOnTop(menuName);
        else
            MenuManager.Instance.CloseMenu(menuName);
    }
    #endregion
}
