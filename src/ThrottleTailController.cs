using UnityEngine;

public class ThrottleTailController : MonoBehaviour 
{
	#region VARIABLES
	public Camera mainCamera;

	public float cameraHeight = 20;
	public float movementSpeed = 5;
	public float turnSpeed = 5;
	public DynamicDpad rotationDpad;

	/// <summary>
	/// Same set of input fields as CyclicController: an InputControll array, one dpad and a
	/// rotation dpad.
	/// </summary>
	InputControll[] inputControll;
	DynamicDpad dpad;
	
	CharacterController controller;
	bool isMoving = false;
	#endregion

	void Start ()
	{}
	
	// Update is called once per frame
	void Update () 
	{}
}
