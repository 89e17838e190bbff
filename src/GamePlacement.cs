using System;
using UnityEngine;

/// <summary>
/// The end zone the vehicle (and its trailer) is placed in: its bounds, how it is shared, and
/// the vehicle coming into it and leaving it.
/// </summary>
public static class GamePlacement
{
	public static event Action<Transform> CarInEndZone;
	public static event Action<Transform> CarOutOfEndZone;
	public static event Action<Transform> TrailerInEndZone;
	public static event Action<Transform> TrailerOutOfEndZone;

	public static Bounds EndZoneBounds;
	public static EndZoneMode EndZoneMode;
	public static bool isCarInEndZone;
	public static bool isTrailerInEndZone;

	public static void OnCarInEndZone(Transform trigger)
	{
		if (CarInEndZone != null)
			CarInEndZone(trigger);
	}

	public static void OnCarOutOfEndZone(Transform trigger)
	{
		if (CarOutOfEndZone != null)
			CarOutOfEndZone(trigger);
	}

	public static void OnTrailerInEndZone(Transform trigger)
	{
		if (TrailerInEndZone != null)
			TrailerInEndZone(trigger);
	}

	public static void OnTrailerOutOfEndZone(Transform trigger)
	{
		if (TrailerOutOfEndZone != null)
			TrailerOutOfEndZone(trigger);
	}
}
