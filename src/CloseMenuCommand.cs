/*
 * On each press, looks up menuName's menu through MenuManager and closes it.
 */
using UnityEngine;

public class CloseMenuCommand : ButtonCommand
{
    public string menuName;
    Menu menu;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        menu = MenuManager.Instance.GetMenu(menuName);
        MenuManager.Instance.CloseMenu(menu);
    }
    #endregion
}
