/// <summary>
/// Callback for a held button, taking and returning nothing.
/// </summary>
public delegate void HoldButtonHandler();
