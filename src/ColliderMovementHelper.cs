using UnityEngine;

public class ColliderMovementHelper : MovementHelper
{
	BoxCollider collider;

	public override void Awake ()
	{
		base.Awake ();
		collider = GetComponent<BoxCollider> ();
	}

	/// <summary>
	/// The box that is set on the ground: the element's collider.
	/// </summary>
	protected override Bounds GetBounds ()
	{
		return collider.bounds;
	}

	public void OnDrawGizmos ()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawWireCube (collider.bounds.center, collider.bounds.size);
	}
}
