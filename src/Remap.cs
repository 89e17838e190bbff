using UnityEngine;

/// <summary>
/// Maps values between ranges.
/// </summary>
public static class Remap
{
	public static float clamp(float value, int min, int max)
	{
		return Mathf.Clamp(value, min, max);
	}

	/// <summary>
	/// From a at 0 to b at 1, and on past both ends, so -1 gives the mirror of b around a.
	/// </summary>
	public static float lerp(float a, float b, float t)
	{
		return a + (b - a) * t;
	}
}
