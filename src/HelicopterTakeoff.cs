using UnityEngine;

/// <summary>
/// The take-off of a helicopter level; the waypoint arrow looks for it.
/// </summary>
public class HelicopterTakeoff : MonoBehaviour
{
}
