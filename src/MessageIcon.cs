using UnityEngine;

public enum MessageIcon
{
    /// <summary>
    /// Warning, not None, is value 0, so an unset field holds Warning.
    /// </summary>
    Warning,
    None
}
