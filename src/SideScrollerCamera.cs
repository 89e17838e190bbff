/*
 * Holds a target, distance and height for a side-on camera; its Start, LateUpdate and UpdateCamera
 * run no code.
 */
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

	void LateUpdate() 
	{
	}

	void UpdateCamera() 
	{
	}
}
