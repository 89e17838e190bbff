using UnityEngine;

public class SideScrollerCamera : MonoBehaviour
{
	#region VARIABLES
	public GameObject target;

	public float distance = 10;
	public float height = 2;
	#endregion
	
	void Start()
	{
	}

	/// <summary>
	/// LateUpdate runs after every Update, so the target has already moved this frame.
	/// </summary>
	void LateUpdate() 
	{
	}

	void UpdateCamera() 
	{
	}
}
