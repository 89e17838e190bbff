/// <summary>
/// Callback for the break button, told whether the touch went down.
/// </summary>
public delegate void BreakButtonPressed(bool touchDown);
