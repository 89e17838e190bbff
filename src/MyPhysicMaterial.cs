/*
 * Serializable surface settings: a PhysicMaterial plus grip (default 1.8), two friction values,
 * skid smoke, skid mark and dirt flags, and a surface type.
 */
using UnityEngine;

[System.Serializable]
public class MyPhysicMaterial 
{
	public PhysicMaterial physicMaterial;
	public float grip = 1.8f;
	public float rollingFriction;
	public float staticFriction;

	public bool isSkidSmoke = false;
	public bool isSkidMark = false;
	public bool isDirty = false;

	public CarDynamics.SurfaceType surfaceType = CarDynamics.SurfaceType.Normal;
}
