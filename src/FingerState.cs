/// <summary>
/// Serializable finger touch states; Disabled is −1, and FingerMove (3) follows Ended (2)
/// numerically.
/// </summary>
[System.Serializable]
public enum FingerState
{
    Disabled = -1,
    Idle = 0,
    FingerDown = 1,
    Ended = 2,
    FingerMove = 3
}
