/*
 * A level element that registers with WaypointManager on Start, leaves it on destroy, and raises
 * WaypointVisited when VisitWaypoint is called. Its index is read from and written to the
 * element's parameters and is shown in the object's name as Waypoint_N.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class Waypoint : LevelElement
{
	public event Action<Waypoint> WaypointVisited;

	public int index;

	public int Index
	{
		set { index = value; }
	}

	protected override void ElementParametersLoaded ()
	{
		// Throws if there is no index entry or the entry is not a boxed int.
		index = (int)elementParameters ["index"];
	}

	protected override void ElementParametersSaving ()
	{
		elementParameters ["index"] = index;
	}

	public void ResetIndex ()
	{
		// int.MaxValue never becomes active, since MarkActiveWaypoint only takes indexes below it.
		index = int.MaxValue;
		SetName ();
	}

	private void SetName ()
	{
		name = "Waypoint_" + index;
	}

	protected void Start ()
	{
		SetName ();
		WaypointManager.Instance.RegisterClient (this);
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		if (WaypointManager.Instance != null)
			WaypointManager.Instance.RemoveClient (this);
	}

	public void VisitWaypoint ()
	{
		OnWaypointVisited ();
	}

	private void OnWaypointVisited ()
	{
		if (WaypointVisited != null)
			WaypointVisited (this);
	}
}
