using UnityEngine;

/// <summary>
/// The helicopter's controller; the helicopter sounds hold it.
/// </summary>
public class HeliController : MonoBehaviour
{
}
