using UnityEngine;

public class SerializableTransform : MonoBehaviour
{
	public TransformValue TransformValue
	{
		// Copies this transform into value, never the reverse. Rotation is stored as Euler angles
		// and scale as local scale.
		set
		{
			value.Position = transform.position;
			value.Rotation = transform.eulerAngles;
			value.Scale = transform.localScale;
		}
	}
}
