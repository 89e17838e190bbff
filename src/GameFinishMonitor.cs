using System;
using UnityEngine;

/// <summary>
/// Ends the level when the vehicle reaches the end zone after the last waypoint.
/// </summary>
public class GameFinishMonitor : MonoBehaviour
{
	/// <summary>
	/// The level's vehicle, and its trailer where it tows one.
	/// </summary>
	protected Vehicle gameVehicle
	{
		get { return GameManager.Instance.Vehicle; }
	}

	protected Trailer gameTrailer;

	/// <summary>
	/// The result of the run being finished.
	/// </summary>
	protected LevelScore GameResult
	{
		get { return GameManager.Instance.Score; }
	}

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
		gameTrailer = gameVehicle.GetComponentInChildren<Trailer>();
		gameVehicle.EndGameTriggerEntered += HandleEndGameTriggerEntered;
	}

	/// <summary>
	/// A level with a placed finish (a parking zone) is ended by that finish, not by the end zone.
	/// </summary>
	void HandleEndGameTriggerEntered(Transform trigger)
	{
		if (GameManager.Instance.isFinishPlaced)
			return;
		if (HasReachedFinalWaypoint())
			EndGame();
		else
			Debug.Log("GameFinishMonitor: end zone reached before the last waypoint");
	}

	protected virtual void Update()
	{
	}

	protected void EndGameSuccess()
	{
		Debug.Log("GameFinishMonitor: parked with precision " + GameResult.ParkingPrecision.ToString("F0"));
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
