using UnityEngine;

/// <summary>
/// Keeps its own bounds and box collider alongside the snapping settings inherited from
/// MovementHelper.
/// </summary>
public class ChildColliderMovementHelper : MovementHelper
{
	Bounds gizmoBounds;
	BoxCollider collider;

	public override void Awake ()
	{
		base.Awake ();
		collider = GetComponentInChildren<BoxCollider> ();
	}

	/// <summary>
	/// The box that is set on the ground: the child's collider.
	/// </summary>
	protected override Bounds GetBounds ()
	{
		gizmoBounds = collider.bounds;
		return gizmoBounds;
	}
}
