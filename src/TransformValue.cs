/*
 * Stores a position, a rotation as Euler angles and a scale as three-float arrays, converting them
 * to and from Vector3 through its properties.
 */
using System;
using UnityEngine;

[Serializable]
public class TransformValue
{
	float[] position;
	float[] rotation;
	float[] scale;

	public TransformValue ()
	{
		position = new float[3];
		rotation = new float[3];
		scale = new float[3];
	}

	/// <summary>
	/// Takes the world position and rotation, but the local scale.
	/// </summary>
	public TransformValue (Transform transform) : this (transform.position, transform.rotation, transform.localScale)
	{
	}

	public TransformValue (Vector3 position, Quaternion rotation, Vector3 scale) : this ()
	{
		Position = position;
		// Kept as the quaternion's Euler angles, each in the range 0 to 360, so -90 is stored as
		// 270.
		Rotation = rotation.eulerAngles;
		Scale = scale;
	}

	public Vector3 Position
	{
		get { return new Vector3 (position [0], position [1], position [2]); }
		set
		{
			position [0] = value.x;
			position [1] = value.y;
			position [2] = value.z;
		}
	}

	public Vector3 Rotation
	{
		get { return new Vector3 (rotation [0], rotation [1], rotation [2]); }
		set
		{
			rotation [0] = value.x;
			rotation [1] = value.y;
			rotation [2] = value.z;
		}
	}

	public Vector3 Scale
	{
		get { return new Vector3 (scale [0], scale [1], scale [2]); }
		set
		{
			scale [0] = value.x;
			scale [1] = value.y;
			scale [2] = value.z;
		}
	}
}
