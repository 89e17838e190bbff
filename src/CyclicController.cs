using UnityEngine;

public class CyclicController : MonoBehaviour 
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
	
	void Start() 
	{
		inputControll = GetComponentsInChildren<InputControll>();
		dpad = GetComponentInChildren<DynamicDpad>();
	}
	
	/// <summary>
	/// While the d-pad is moved, its up and down is the cyclic's up and down and its left and
	/// right the cyclic's left and right; when it is let go both go back to zero once.
	/// </summary>
	void Update () 
	{
		Vector2 stick = dpad.Value;
		if (stick == Vector2.zero && !isMoving)
			return;
		isMoving = stick != Vector2.zero;
		PlayerInput.Instance.CyclicUpDown = stick.y;
		PlayerInput.Instance.CyclicLeftRight = stick.x;
	}
}
