using UnityEngine;

public class ColliderMovementHelper : MovementHelper
{
	BoxCollider collider;

	/// <summary>
	/// Unity calls OnDrawGizmos only in the editor, whenever the scene view redraws.
	/// </summary>
	public void OnDrawGizmos ()
	{
	}
}
