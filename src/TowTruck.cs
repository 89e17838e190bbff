using UnityEngine;

/// <summary>
/// A truck that tows a trailer.
/// </summary>
public class TowTruck : Car
{
	public Trailer attachedTrailer;

	public Bounds AttachedTrailerBounds
	{
		get { return attachedTrailer.GetComponent<Collider>().bounds; }
	}
}
