/// <summary>
/// Each physics step, moves this transform toward a point `height` above the target and `distance`
/// behind it, or in front of it when followBehind is false, in the target's local space, and turns
/// it to face the target. The Lerp and Slerp factors are deltaTime times the damping. For example,
/// with a 0.02 s step and damping 5 the camera covers 10% of the remaining gap each step. Unity
/// clamps a factor above 1, so the camera snaps into place. Without a target it does nothing.
/// </summary>
public class CameraSmoothFollow : UnityEngine.MonoBehaviour
{
	#region VARIABLES
	public UnityEngine.Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	#endregion
	
	void FixedUpdate () 
	{
		if (target == null)
			return;
		UnityEngine.Vector3 wantedPosition = target.TransformPoint(new UnityEngine.Vector3(0, height, followBehind ? -distance : distance));
		transform.position = UnityEngine.Vector3.Lerp(transform.position, wantedPosition, UnityEngine.Time.deltaTime * damping);
		UnityEngine.Quaternion wantedRotation = UnityEngine.Quaternion.LookRotation(target.position - transform.position);
		if (smoothRotation)
			transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, wantedRotation, UnityEngine.Time.deltaTime * rotationDamping);
		else
			transform.rotation = wantedRotation;
	}
}
