using System;
using UnityEngine;

[Serializable]
public class TransformValue
{
	float[] position;
	float[] rotation;
	float[] scale;

	/// <summary>
	/// Allocates all three arrays, so the setters can write x, y and z to indices 0 to 2.
	/// </summary>
	public TransformValue ()
	{
		position = new float[3];
		rotation = new float[3];
		scale = new float[3];
	}

	public TransformValue (Transform transform)
	{
	}

	public TransformValue (Vector3 position, Quaternion rotation, Vector3 scale)
	{
	}

	public Vector3 Position
	{
		set
		{
			position [0] = value.x;
			position [1] = value.y;
			position [2] = value.z;
		}
	}

	public Vector3 Rotation
	{
		set
		{
			// Holds Euler angles in degrees when filled from SerializableTransform.
			rotation [0] = value.x;
			rotation [1] = value.y;
			rotation [2] = value.z;
		}
	}

	public Vector3 Scale
	{
		set
		{
			scale [0] = value.x;
			scale [1] = value.y;
			scale [2] = value.z;
		}
	}
}
