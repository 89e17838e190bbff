/// <summary>
/// The look of a popup: where its content sits and its size.
/// </summary>
public enum PopupType
{
	Center_Info_15
}
