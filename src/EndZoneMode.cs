/// <summary>
/// One end zone for the vehicle and its trailer together, or one for each.
/// </summary>
public enum EndZoneMode
{
	Combined,
	Separate
}
