/// <summary>
/// Shared strings of the messages the managers publish.
/// </summary>
public static class StringNameSpace
{
	public const string debug_log = "DEBUG_LOG";
	public const string colon = ":";
	public const string obstacle_tag = "Obstacle";
}
