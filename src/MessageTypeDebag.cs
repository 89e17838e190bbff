/// <summary>
/// Kinds of tmProDebag messages.
/// </summary>
public enum MessageTypeDebag
{
	ADS
}
