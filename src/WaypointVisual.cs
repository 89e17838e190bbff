using UnityEngine;

public abstract class WaypointVisual : MonoBehaviour
{
	/// <summary>
	/// Size and Position are write-only: callers can push values but never read them back.
	/// </summary>
	public abstract Vector3 Size
	{ set; }

	public abstract Vector3 Position
	{ set; }

	public abstract float Visibility
	{ get; set; }

	public abstract bool Enabled
	{ get; set; }
}
