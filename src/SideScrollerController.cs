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
	
    /// <summary>
    /// Start runs after every Awake, so references set in other objects' Awake exist here.
    /// </summary>
    void Start()
	{
	}

	/// <summary>
	/// The clip is chosen by name, so a wrong string only matches no clip at run time.
	/// </summary>
	void PlayAnimation(string name)
	{
	}

	//---------------------------------------------------------------------------------------
	// Update is called once per frame
	//---------------------------------------------------------------------------------------
	void Update ()
	{

	}

	/// <summary>
	/// Runs once per GUI event, possibly several times in one frame.
	/// </summary>
	void OnGUI () 
	{
	}
}
