using System;
using UnityEngine;

/// <summary>
/// Ends the level when the vehicle reaches the end zone after the last waypoint.
/// </summary>
public class GameFinishMonitor : MonoBehaviour
{
	protected Vehicle gameVehicle;

	void Awake()
	{
		GameManager.Instance.VehicleLoaded += HandleVehicleLoaded;
	}

	void OnDestroy()
	{
		if (GameManager.Instance != null)
			GameManager.Instance.VehicleLoaded -= HandleVehicleLoaded;
	}

	void HandleVehicleLoaded()
	{
		gameVehicle = GameManager.Instance.Vehicle;
		gameVehicle.EndGameTriggerEntered += HandleEndGameTriggerEntered;
	}

	void HandleEndGameTriggerEntered(Transform trigger)
	{
		if (HasReachedFinalWaypoint())
			EndGame();
		else
			Debug.Log("GameFinishMonitor: end zone reached before the last waypoint");
	}

	protected virtual void Update()
	{
	}

	protected virtual void EndGame()
	{
		GameManager.Instance.LevelFinished();
	}

	public static bool HasReachedFinalWaypoint()
	{
		return WaypointManager.Instance.VisitedAll;
	}
}
