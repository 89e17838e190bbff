/// <summary>
/// Where a popup shows on the screen.
/// </summary>
public enum PopupPosition
{
	Automatic
}
