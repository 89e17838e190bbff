/*
 * Goes back one menu: it follows MenuManager's open and close events to remember the current and
 * previous menus, and a press opens the previous one by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuBackCommand : ButtonCommand
{
    List<Menu> menus;
    Menu previousMenu;
    Menu currentMenu;

    #region MonoBehaviour
    void Start()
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
    #region Menu
    void HandleMenuManagerInstanceMenuOpen(Menu menu)
    {
        // Only one step of history is kept: after A, B and then C are opened, previous is B, and A
        // is forgotten.
        previousMenu = currentMenu;
        currentMenu = menu;
    }
    /// <summary>
    /// When the current menu closes, the one before it is current again.
    /// </summary>
    void HandleMenuManagerInstanceMenuClose(Menu menu)
    {
        if (menu == currentMenu)
            currentMenu = previousMenu;
    }
    #endregion
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        // Nothing happens until at least two menus have opened since Start.
        if (previousMenu != null)
            MenuManager.Instance.OpenMenu(previousMenu.name);
    }
    #endregion
}
