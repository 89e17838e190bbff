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
	
	/// <summary>
	/// Runs in FixedUpdate, so the camera steps at the physics rate rather than once per rendered
	/// frame.
	/// </summary>
	void FixedUpdate () 
	{
	}
}
