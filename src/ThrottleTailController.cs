using UnityEngine;

public class ThrottleTailController : MonoBehaviour 
{
	#region VARIABLES
	public Camera mainCamera;

	public float cameraHeight = 20;
	public float movementSpeed = 5;
	public float turnSpeed = 5;
	public DynamicDpad rotationDpad;

	InputControll[] inputControll;
	DynamicDpad dpad;
	
	CharacterController controller;
	bool isMoving = false;
	#endregion

	/// <summary>
	/// Finds its controls and d-pad, and puts the d-pad on the side of the saved steering hand.
	/// </summary>
	void Start ()
	{
		inputControll = GetComponentsInChildren<InputControll>();
		dpad = GetComponentInChildren<DynamicDpad>();
		dpad.SetLeftHanded(PlayerPrefs.GetInt(PrefNamesInt.SteeringHand.ToString()) == (int)SteeringHand.Left);
	}
	
	/// <summary>
	/// While the d-pad is moved, its up and down is the throttle and its left and right the tail;
	/// when it is let go both go back to zero once, so other controls keep what they set.
	/// </summary>
	void Update () 
	{
		Vector2 stick = dpad.Value;
		if (stick == Vector2.zero && !isMoving)
			return;
		isMoving = stick != Vector2.zero;
		PlayerInput.Instance.Throttle = stick.y;
		PlayerInput.Instance.TailRotor = stick.x;
	}
}
