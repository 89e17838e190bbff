using System;
using System.Collections.Generic;
using UnityEngine;

public class WaypointManager : MonoBehaviour
{
	public event Action<Waypoint> WaypointVisited;

	/// <summary>
	/// Readable from anywhere, but set only inside this class.
	/// </summary>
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

	void Awake ()
	{
	}

	void Start ()
	{
	}

	void OnDestroy ()
	{
	}

	private void HandleLevelManagerInstanceLevelLoaded ()
	{
	}

	private void MarkActiveWaypoint ()
	{
	}

	public void RegisterClient (Waypoint waypoint)
	{
	}

	public void RemoveClient (Waypoint waypoint)
	{
	}

	private void HandleWaypointWaypointVisited (Waypoint obj)
	{
	}

	private void OnWaypointVisited (Waypoint waypoint)
	{
		// The null check avoids throwing when no listener has subscribed yet.
		if (WaypointVisited != null) {
			WaypointVisited (waypoint);
		}
	}
}
