using UnityEngine;

public class CyclicController : MonoBehaviour 
{
	#region VARIABLES
	public Camera mainCamera;

	public float cameraHeight = 20;
	public float movementSpeed = 5;
	public float turnSpeed = 5;
	public DynamicDpad rotationDpad;

	/// <summary>
	/// An array of InputControll plus a single dpad, kept apart from rotationDpad.
	/// </summary>
	InputControll[] inputControll;
	DynamicDpad dpad;

	CharacterController controller;
	bool isMoving = false;
	#endregion
	
	/// <summary>
	/// Start runs after every Awake, so components found in Awake are available here.
	/// </summary>
	void Start() 
	{}
	
	// Update is called once per frame
	void Update () 
	{}
}
