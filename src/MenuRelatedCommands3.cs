using UnityEngine;

/// <summary>
/// Opens the named menu, optionally as a popup.
/// </summary>
public class OpenMenuCommand : ButtonCommand
{
    public string menuName;
    public bool asPopup;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Opens the named menu above the current one.
/// </summary>
public class OpenMenuOnTopCommand : ButtonCommand
{
    public string menuName;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Opens the menu using the given offscreen placements.
/// </summary>
public class OpenMenuWithPlacementCommand : ButtonCommand
{
    public string menuName;
    public OffscreenPlacement enabledMenuPosition;
    public OffscreenPlacement disabledMenuPosition;

    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}
