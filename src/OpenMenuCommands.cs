/*
 * Menu-opening press commands: one opens a menu by name either on top of the current one or in its
 * place, per asPopup; one always opens on top; and one opens a menu and plays its
 * ScreenEdgeAnimation between two chosen placements.
 */
using UnityEngine;

public class OpenMenuCommand : ButtonCommand
{
    public string menuName;
    public bool asPopup;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        if (asPopup)
            MenuManager.Instance.OpenMenuOnTop(menuName);
        else
            MenuManager.Instance.OpenMenu(menuName);
    }
    #endregion
}

public class OpenMenuOnTopCommand : ButtonCommand
{
    public string menuName;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        MenuManager.Instance.OpenMenuOnTop(menuName);
    }
    #endregion
}

public class OpenMenuWithPlacementCommand : ButtonCommand
{
    public string menuName;
    public OffscreenPlacement enabledMenuPosition;
    public OffscreenPlacement disabledMenuPosition;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        // The menu slides in from the enabled placement and leaves toward the disabled one.
        ScreenEdgeAnimation edgeAnimation = MenuManager.Instance.GetMenu(menuName).GetComponent<ScreenEdgeAnimation>();
        MenuManager.Instance.OpenMenu(menuName);
        // A menu without a ScreenEdgeAnimation opens without the slide; otherwise the leaving
        // placement is set before Play starts the slide from the entering one.
        if (edgeAnimation != null)
        {
            edgeAnimation.offscreenPlacement = disabledMenuPosition;
            edgeAnimation.Play(enabledMenuPosition);
        }
    }
    #endregion
}
