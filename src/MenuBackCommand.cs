using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Remembers one menu back so the back action can return to it.
/// </summary>
public class MenuBackCommand : ButtonCommand
{
    List<Menu> menus;
    Menu previousMenu;
    Menu currentMenu;

    #region MonoBehaviour
    void Start()
    {
    }

    private void OnDestroy()
    {
    }
    #endregion
    #region Menu
    void HandleMenuManagerInstanceMenuOpen(Menu menu)
    {
        // Only a single step of history is kept, so two opens lose the older menu.
        previousMenu = currentMenu;
        currentMenu = menu;
    }
    void HandleMenuManagerInstanceMenuClose(Menu menu)
    {
    }
    #endregion
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}
