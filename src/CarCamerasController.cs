using UnityEngine;

/// <summary>
/// Holds no members, so adding it changes nothing.
/// </summary>
public class CarCamerasController : MonoBehaviour
{

}
