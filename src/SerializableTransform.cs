using UnityEngine;

public class SerializableTransform : MonoBehaviour
{
	public TransformValue TransformValue
	{
		// Places this transform where value says. Rotation is stored as Euler angles and scale as
		// local scale.
		set
		{
			transform.position = value.Position;
			transform.eulerAngles = value.Rotation;
			transform.localScale = value.Scale;
		}
	}
}
