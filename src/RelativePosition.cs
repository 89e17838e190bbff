using UnityEngine;
using System;

/// <summary>
/// Defines the placement of the arrow to the object
/// </summary>
[Flags]
public enum RelativePosition
{
    /// <summary>
    /// Each member is a single bit, so values combine with |, e.g. Back | Right is 0x0005; no
    /// member is 0.
    /// </summary>
    Back = 0x0001,
    Front = 0x0002,
    Right = 0x0004,
    Left = 0x0008,
    Center = 0x0010,// Only arrow, without image.
    Free = 0x0020,
    // The camera views: behind, behind to a side, from above, and low on a side (down left, down right).
    LeftBack = Left | Back,
    RightBack = Right | Back,
    TopBack = 0x0040 | Back,
    TopLeftBack = 0x0040 | Left | Back,
    TopRightBack = 0x0040 | Right | Back,
    DnL = 0x0080 | Left,
    DnR = 0x0080 | Right,
};
