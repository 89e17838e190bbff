/*
 * Sets or clears a flag in an enum value through its int form: 5 set with 2 gives 7, and 5 unset
 * with 4 gives 1.
 */
using System;

public static class FlagsHelper
{
	public static void Set<T> (ref T flags, T flag) where T : struct
	{
		int value = Convert.ToInt32 (flags) | Convert.ToInt32 (flag);
		flags = (T)(object)value;
	}

	public static void Unset<T> (ref T flags, T flag) where T : struct
	{
		int value = Convert.ToInt32 (flags) & ~Convert.ToInt32 (flag);
		flags = (T)(object)value;

	}
}
