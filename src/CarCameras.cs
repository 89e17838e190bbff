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
    void Start()
    {
        myTransform = transform;
    }

    void FixedUpdate()
    {		
        // mtarget must carry a Rigidbody; speed comes from it, while position and look-at come
        // from target.
        var carMoveControl = mtarget.GetComponent<Rigidbody>().velocity.magnitude;
			
		// the slower the camera rotates the faster the car becomes (camera self - stabilization)
		distanceDamping = carMoveControl / distanceDamping;

        dt = Time.deltaTime;

        pitchAngle = Mathf.Clamp(pitchAngle, pitchAngleMin, pitchAngleMax);

        // Mouse axes offset the angles for this step only; yawAngle and pitchAngle stay unchanged.
        var rotation = Quaternion.Euler(-pitchAngle - Input.GetAxis("Mouse Y"), yawAngle + Input.GetAxis("Mouse X"), zRotBackCam);
			zRotBackCam = Mathf.Lerp (zRotBackCam, 0.0f, Time.deltaTime / distanceDamping);
        var targetLookatPosition = target.position;
		
        var dir = rotation * Vector3.back;

        distance = Mathf.Clamp(distance, distanceMin, distanceMax);

        currentDistance = Mathf.Lerp(currentDistance, distance, dt * distanceDamping);

        var targetDampedPosition = myTransform.position;
        // The damped point starts from the camera's own position each step, then the orbit offset
        // at distance is added.
        targetDampedPosition = Vector3.Lerp(targetDampedPosition, target.position, dt * targetPositionDampening);

        myTransform.position = targetDampedPosition + dir * distance;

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
}
