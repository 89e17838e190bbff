/*
 * At Start, moves the object to the origin and turns it 5 degrees about y.
 */
using UnityEngine;

public class ResetTransformAtStart : MonoBehaviour
{
	void Start ()
	{
		transform.position = new Vector3(0, 0, 0);
		transform.eulerAngles = new Vector3(0, 5, 0);
	}
}
