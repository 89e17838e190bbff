using UnityEngine;

/// <summary>
/// The camera framing of a camera-settings trigger: the view it is placed for and its limits.
/// </summary>
public class CameraSettings : MonoBehaviour
{
    public RelativePosition placedRelatively = RelativePosition.Back;
    public float heightMax;
    public float pitchAngleMin;
    public float pitchAngleMax;
    public float distanceMax;
}
