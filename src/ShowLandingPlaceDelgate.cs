/// <summary>
/// One delegate covers both directions: true to show, false to hide.
/// </summary>
public delegate void ShowLandingPlaceDelgate(bool show);
