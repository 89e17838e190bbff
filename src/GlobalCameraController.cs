using UnityEngine;

/// <summary>
/// The camera script on the main camera that a debug GUI switches off (GUITimeScale). Only its
/// enabled state is used.
/// </summary>
public class GlobalCameraController : MonoBehaviour
{
}
