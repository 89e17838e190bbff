using UnityEngine;

/// <summary>
/// A trailer a vehicle tows; a parking finish measures its angle to its mark.
/// </summary>
public class Trailer : MonoBehaviour
{
	[HideInInspector]
	public float angle;
}
