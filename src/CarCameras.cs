using System;
using UnityEngine;

[ExecuteInEditMode]
public class CarCameras : MonoBehaviour
{
	public Transform target;
    public float distance = 10.0f;
    public float yawAngle = 0.0f;
    public float pitchAngle = 30.0f;
    public float rotationDampening = 4.0f;
    public float targetPositionDampening = 10.0f;
    public float distanceDamping = 6.0f;
    public float pitchAngleMin = -85.0f;
    public float pitchAngleMax = 85.0f;
    public float distanceMin = 3.0f;
    public float distanceMax = 10.0f;
    private float currentDistance;
    private float dt;

    private float zRotBackCam = 0.0f;
    [HideInInspector]
    public Transform myTransform;
    [HideInInspector]
    public Transform mtarget;

    /// <summary>
    /// The vehicle's camera presets: the outside view for each relative position and the cabin
    /// sensor's offset.
    /// </summary>
    public CarCameraSettings cameraSettings;
    /// <summary>
    /// While set, the camera is being forced to a position by a camera zone.
    /// </summary>
    [HideInInspector]
    public bool ForceState;
    public float baseCameraDistance = 10.0f;
    public Units units = new Units();

    /// <summary>
    /// Offsets that touches and the finish animation add to the outside view's yaw, distance and
    /// pitch, with the values they are reset to.
    /// </summary>
    [HideInInspector]
    public float outsideCameraYawControll, targetOutsideCameraYawControll;
    [HideInInspector]
    public float outsideCameraDistanceControll, targetOutsideCameraDistanceControll;
    [HideInInspector]
    public float pitchAngleControll, targetPitchAngleControll;
    [HideInInspector]
    public float outsideCameraAngle, outsideCameraDistanceCameraAngle;

    private CameraType cameraType = CameraType.Outside;

    [Serializable]
    public class Units {
        public float OutsideDistanceCameraIdle = 10.0f;
    }

    void Start()
    {
        myTransform = transform;
    }

    void FixedUpdate()
    {		
        // Nothing to follow until the level hands the vehicle on.
        if (target == null)
            return;
        // The cabin view sits at the cabin sensor and looks the vehicle's way.
        if (cameraType == CameraType.Cabin) {
            myTransform.position = target.TransformPoint(cameraSettings.cabCameraPlacement.cabSensorOffset.Position);
            myTransform.rotation = target.rotation;
            return;
        }
        // mtarget must carry a Rigidbody; speed comes from it, while position and look-at come
        // from target.
        var carMoveControl = mtarget.GetComponent<Rigidbody>().velocity.magnitude;
			
		// the slower the camera rotates the faster the car becomes (camera self - stabilization)
		var damping = carMoveControl / distanceDamping;

        dt = Time.deltaTime;

        pitchAngle = Mathf.Clamp(pitchAngle, pitchAngleMin, pitchAngleMax);

        // Mouse axes and the controls offset the angles for this step only; yawAngle and
        // pitchAngle stay unchanged.
        var rotation = Quaternion.Euler(-pitchAngle - pitchAngleControll - Input.GetAxis("Mouse Y"), yawAngle + outsideCameraYawControll + Input.GetAxis("Mouse X"), zRotBackCam);
			zRotBackCam = Mathf.Lerp (zRotBackCam, 0.0f, Time.deltaTime / damping);
        var targetLookatPosition = target.position;
		
        var dir = rotation * Vector3.back;

        distance = Mathf.Clamp(distance, distanceMin, distanceMax);

        currentDistance = Mathf.Lerp(currentDistance, distance, dt * damping);

        // The damped point starts from where the camera's orbit was centred last step, then the
        // orbit offset at distance is added.
        var targetDampedPosition = myTransform.position - dir * (distance + outsideCameraDistanceControll);
        targetDampedPosition = Vector3.Lerp(targetDampedPosition, target.position, dt * targetPositionDampening);

        myTransform.position = targetDampedPosition + dir * (distance + outsideCameraDistanceControll);

        var qTarget = Quaternion.LookRotation((targetLookatPosition - myTransform.position).normalized);
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, qTarget, dt * rotationDampening);
    }
							
	public void SetInPlaceImmediately()
	{
		dt = Time.deltaTime;
		
		var qTarget = Quaternion.LookRotation(target.position - myTransform.position);
		// Slerp clamps its factor to 1, so for usual frame times this snaps straight onto the
		// target.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, qTarget, dt * 10000.0f);			
	}

	/// <summary>
	/// The outside, top and free views orbit the vehicle; the cabin view sits inside it.
	/// </summary>
	public void SetTypeCamera(CameraType type)
	{
		cameraType = type;
	}

	/// <summary>
	/// The vehicle's preset for the position, or null when it has none.
	/// </summary>
	public OutsideCameraSetting SetNewPositionOfCamera(RelativePosition position)
	{
		foreach (OutsideCameraSetting setting in cameraSettings.outsideCameraPositions)
			if (setting.relativePosition == position)
				return setting;
		return null;
	}

	public void SetCameraParameters(OutsideCameraSetting setting)
	{
		yawAngle = setting.yawAngle;
		distance = setting.distance;
		pitchAngle = setting.pitchAngle;
	}

	/// <summary>
	/// Switches to the outside view with the setting; with snap 1 the camera turns to the vehicle
	/// at once.
	/// </summary>
	public void SetTypeOfOutsideCamera(OutsideCameraSetting setting, int snap)
	{
		SetTypeCamera(CameraType.Outside);
		SetCameraParameters(setting);
		if (snap == 1 && target != null && myTransform != null)
			SetInPlaceImmediately();
	}

	/// <summary>
	/// Back to the outside view, without the offsets the finish animation added.
	/// </summary>
	public void switchOutside()
	{
		SetTypeCamera(CameraType.Outside);
		outsideCameraYawControll = targetOutsideCameraYawControll;
		outsideCameraDistanceControll = targetOutsideCameraDistanceControll;
		pitchAngleControll = targetPitchAngleControll;
	}
}
