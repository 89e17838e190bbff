using System;
using System.Collections.Generic;
using UnityEngine;

public class WaypointManager : MonoBehaviour
{
	public event Action<Waypoint> WaypointVisited;

	public bool VisitedAll
	{
		private set;
		get;
	}

	public WaypointVisual activeWaypointVisuals;
	public WaypointVisual[] activeWaypointVisualsInstances;
	public int showWaypointsAhead;
	int activeWaypointIndex;
	Dictionary<Waypoint, bool> waypoints;
	static WaypointManager instance;
	bool isSizeChanged;

	/// <summary>
	/// The waypoint to reach next, null once all are visited.
	/// </summary>
	public Waypoint ActiveWaypoint
	{
		private set;
		get;
	}

	public static WaypointManager Instance
	{
		get { return instance; }
	}

	void Awake ()
	{
		instance = this;
		waypoints = new Dictionary<Waypoint, bool> ();
		GameManager.Instance.LevelLoaded += HandleLevelManagerInstanceLevelLoaded;
	}

	void Start ()
	{
		MarkActiveWaypoint ();
	}

	void OnDestroy ()
	{
		if (GameManager.Instance != null)
			GameManager.Instance.LevelLoaded -= HandleLevelManagerInstanceLevelLoaded;
	}

	/// <summary>
	/// A loaded level starts with none of its waypoints visited.
	/// </summary>
	private void HandleLevelManagerInstanceLevelLoaded ()
	{
		foreach (Waypoint waypoint in new List<Waypoint> (waypoints.Keys))
			waypoints [waypoint] = false;
		MarkActiveWaypoint ();
	}

	/// <summary>
	/// The active waypoint is the unvisited one with the lowest index; with none left all are
	/// visited.
	/// </summary>
	private void MarkActiveWaypoint ()
	{
		activeWaypointIndex = int.MaxValue;
		ActiveWaypoint = null;
		foreach (KeyValuePair<Waypoint, bool> waypoint in waypoints)
			if (!waypoint.Value && waypoint.Key.index < activeWaypointIndex)
			{
				activeWaypointIndex = waypoint.Key.index;
				ActiveWaypoint = waypoint.Key;
			}
		VisitedAll = activeWaypointIndex == int.MaxValue;
		// The visual marks the waypoint to reach next.
		if (activeWaypointVisuals != null) {
			activeWaypointVisuals.Enabled = ActiveWaypoint != null;
			if (ActiveWaypoint != null)
				activeWaypointVisuals.Position = ActiveWaypoint.transform.position;
		}
	}

	public void RegisterClient (Waypoint waypoint)
	{
		waypoints [waypoint] = false;
		waypoint.WaypointVisited += HandleWaypointWaypointVisited;
		MarkActiveWaypoint ();
	}

	public void RemoveClient (Waypoint waypoint)
	{
		waypoints.Remove (waypoint);
		waypoint.WaypointVisited -= HandleWaypointWaypointVisited;
		MarkActiveWaypoint ();
	}

	/// <summary>
	/// Waypoints count only in their order: a visit to any other than the active one is ignored.
	/// </summary>
	private void HandleWaypointWaypointVisited (Waypoint waypoint)
	{
		if (waypoint.index != activeWaypointIndex || waypoints [waypoint])
			return;
		waypoints [waypoint] = true;
		Debug.Log ("WaypointManager: waypoint " + waypoint.index + " visited");
		MarkActiveWaypoint ();
		OnWaypointVisited (waypoint);
	}

	private void OnWaypointVisited (Waypoint waypoint)
	{
		// The null check avoids throwing when no listener has subscribed yet.
		if (WaypointVisited != null) {
			WaypointVisited (waypoint);
		}
	}
}
