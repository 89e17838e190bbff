using UnityEngine;

/// <summary>
/// A wind turbine of a helicopter level, which the waypoint arrow points at.
/// </summary>
public class WindTurbine : MonoBehaviour
{
}
