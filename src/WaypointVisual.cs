/*
 * The abstract marker that WaypointManager moves and switches on or off, with a size and a
 * visibility.
 */
using UnityEngine;

public abstract class WaypointVisual : MonoBehaviour
{
	public abstract Vector3 Size
	{ set; }

	public abstract Vector3 Position
	{ set; }

	public abstract float Visibility
	{ get; set; }

	public abstract bool Enabled
	{ get; set; }
}
