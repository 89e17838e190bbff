using UnityEngine;

/// <summary>
/// The nitro of a race level; the waypoint arrow looks for it.
/// </summary>
public class InRaceNitroController : MonoBehaviour
{
}
