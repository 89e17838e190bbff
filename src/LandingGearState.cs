using UnityEngine;

public enum LandingGearState
{
    /// <summary>
    /// isShow is 0, so an unassigned field of this type reads as shown.
    /// </summary>
    isShow,
    isHide,
}
