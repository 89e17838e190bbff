using UnityEngine;

/// <summary>
/// Keeps its own bounds and box collider alongside the snapping settings inherited from
/// MovementHelper.
/// </summary>
public class ChildColliderMovementHelper : MovementHelper
{
	Bounds gizmoBounds;
	BoxCollider collider;
}
