/*
 * After each frame's updates, copies the anchor's rotation onto the chosen axes, with x offset by
 * 90 and y mirrored and then offset by 90.
 */
using UnityEngine;

public class FolowObjectRotation : MonoBehaviour {

	public Transform anchor;
	public bool axisX;
	public bool axisY;
	public bool axisZ;
	
	void LateUpdate ()
	{
		Vector3 anchorRotation = anchor.eulerAngles;
		
		// Axes that are not chosen keep their own angle, and with all three chosen the else branch
		// sets them all. For example, an anchor y of 30 gives -30 + 90 = 60.
		if(!(axisX && axisY && axisZ))
		{
		Vector3 rotation = transform.eulerAngles;
			
			transform.eulerAngles = new Vector3(axisX == true ? (anchorRotation.x + 90) : rotation.x,
				axisY == true ? (-anchorRotation.y + 90) : rotation.y, axisZ == true ? anchorRotation.z : rotation.z);
		}
		else
		{
			transform.eulerAngles = new Vector3(anchorRotation.x + 90, -anchorRotation.y + 90, anchorRotation.z);
		}
	}
}
