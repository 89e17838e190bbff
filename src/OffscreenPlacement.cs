using UnityEngine;

/// <summary>
/// Use for calculating the origin for the hud arrow
/// </summary>
public enum OffscreenPlacement
{
    Top, //default
    /// <summary>
    /// Values run clockwise from Top: Right 1, Bottom 2, Left 3.
    /// </summary>
    Right,
    Bottom,
    Left
};
