public enum WheelPos
{
	/// <summary>
	/// Front pair is 0 and 1, rear pair 2 and 3; left precedes right in each.
	/// </summary>
	FRONT_LEFT,
	FRONT_RIGHT,
	REAR_LEFT,
	REAR_RIGHT
}
