using UnityEngine;

public enum LevelState
{
    /// <summary>
    /// Values run Locked 0, Unlocked 1, Gold 2, Completed 3; Locked is the default.
    /// </summary>
    Locked,
    Unlocked,
    Gold,
    Completed
}
