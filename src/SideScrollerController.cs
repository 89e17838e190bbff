using UnityEngine;

public class SideScrollerController : MonoBehaviour 
{
	#region VARIABLES
	public float movementSpeed = 5;
	public float turnSpeed = 5;

	DynamicDpad dpad;

	CharacterController controller;
	bool isMoving = false;
	#endregion
	
    void Start()
	{
		dpad = FindObjectOfType<DynamicDpad>();
		controller = GetComponent<CharacterController>();
	}

	void PlayAnimation(string name)
	{
	}

	//---------------------------------------------------------------------------------------
	// Update is called once per frame
	//---------------------------------------------------------------------------------------
	/// <summary>
	/// The d-pad's left and right walks along the side, turning to face the way it goes.
	/// </summary>
	void Update ()
	{
		float move = dpad.Value.x;
		isMoving = move != 0;
		if (!isMoving)
			return;
		controller.Move(new Vector3(move * movementSpeed * Time.deltaTime, 0, 0));
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, move > 0 ? 90 : -90, 0), turnSpeed * Time.deltaTime);
	}

	void OnGUI () 
	{
	}
}
