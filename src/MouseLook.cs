using UnityEngine;
 
/// MouseLook rotates the transform based on the mouse delta.
/// Minimum and Maximum values can be used to constrain the possible rotation
 
/// To make an FPS style character:
/// - Create a capsule.
/// - Add a rigid body to the capsule
/// - Add the MouseLook script to the capsule.
///   -> Set the mouse look to use LookX. (You want to only turn character but not tilt it)
/// - Add FPSWalker script to the capsule
 
/// - Create a camera. Make the camera a child of the capsule. Reset it's transform.
/// - Add a MouseLook script to the camera.
///   -> Set the MouseLook to use LookY. (You want the camera to tilt up and down like a head. The character already turns.)

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour 
{
	#region VARIABLES
	/// <summary>
	/// Unity serializes enums as ints. The explicit 0-2 values keep saved inspector choices stable
	/// if members are reordered.
	/// </summary>
	public enum RotationAxes 
	{ 
		MouseXAndY = 0, 
		MouseX = 1, 
		MouseY = 2 
	}

	public RotationAxes axes = RotationAxes.MouseXAndY;
    public float sensitivityX = 15F;
    public float sensitivityY = 15F;
 
    /// <summary>
    /// The default range is a full turn either way, -360 to 360 degrees.
    /// </summary>
    public float minimumX = -360F;
    public float maximumX = 360F;
 
    /// <summary>
    /// Vertical tilt is limited to 60 degrees up or down by default.
    /// </summary>
    public float minimumY = -60F;
    public float maximumY = 60F;
 
    float rotationY = 0F;

	DynamicDpad dpad;
	#endregion
	
	void Awake()
	{
	}

	void Update () 
	{
	}

	void Start ()
	{
	}
}
