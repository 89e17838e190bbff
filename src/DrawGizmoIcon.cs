/*
 * Draws the named icon file as a gizmo at this object's position.
 */
using UnityEngine;

public class DrawGizmoIcon : MonoBehaviour
{
	public string iconFileName;
	public void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, iconFileName);
	}
}
