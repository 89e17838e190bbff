/*
 * Collects every Menu under this object at Awake and hides them all, then opens the start menu at
 * Start. OpenMenu closes each open menu before opening the named one, while OpenMenuOnTop only
 * adds it to the open ones. Opening raises InstanceMenuOpen, then MenuOpen, then
 * InstanceMenuOpened; closing raises InstanceMenuClose. LevelList relies on InstanceMenuOpen to
 * rebuild its list when its own menu shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens and closes the menus under it: a menu is open while its object is active. Opening a menu
/// closes the open ones; opening one on top keeps them.
/// </summary>
public class MenuManager : MonoBehaviour
{
    // The menu open when the scene starts.
    public string startMenu;

    private static MenuManager instance;

    private List<Menu> menus;
    private List<Menu> openMenus = new List<Menu>();

    public static event Action<Menu> InstanceMenuOpen;
    public static event Action<Menu> InstanceMenuClose;
    public static event Action<Menu> InstanceMenuOpened;
    public event Action<Menu> MenuOpen;

    public static MenuManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        // The true argument also finds menus whose objects are inactive, and hiding them all here
        // means only menus opened later are active.
        menus = new List<Menu>(GetComponentsInChildren<Menu>(true));
        foreach (Menu menu in menus)
            menu.gameObject.SetActive(false);
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(startMenu))
            OpenMenu(startMenu);
    }

    public Menu GetMenu(string menuName)
    {
        // Matches the GameObject's name: the first match wins, and null comes back where none
        // matches, which Open and CloseMenu ignore.
        return menus.Find(menu => menu.name == menuName);
    }

    public void OpenMenu(string menuName)
    {
        // ToArray copies the list because CloseMenu removes from openMenus while the loop runs.
        foreach (Menu menu in openMenus.ToArray())
            CloseMenu(menu);
        Open(GetMenu(menuName));
    }

    public void OpenMenuOnTop(string menuName)
    {
        Open(GetMenu(menuName));
    }

    public void CloseMenu(string menuName)
    {
        CloseMenu(GetMenu(menuName));
    }

    public void CloseMenu(Menu menu)
    {
        if (menu == null || !openMenus.Contains(menu))
            return;
        openMenus.Remove(menu);
        menu.gameObject.SetActive(false);
        Debug.Log("MenuManager: closed " + menu.name);
        if (InstanceMenuClose != null)
            InstanceMenuClose(menu);
    }

    private void Open(Menu menu)
    {
        if (menu == null || openMenus.Contains(menu))
            return;
        openMenus.Add(menu);
        menu.gameObject.SetActive(true);
        Debug.Log("MenuManager: opened " + menu.name);
        if (InstanceMenuOpen != null)
            InstanceMenuOpen(menu);
        if (MenuOpen != null)
            MenuOpen(menu);
        if (InstanceMenuOpened != null)
            InstanceMenuOpened(menu);
    }
}
