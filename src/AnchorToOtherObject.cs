/*
 * Holds an anchor tag and a rotation flag, in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class AnchorToOtherObject : MonoBehaviour
{
	public string anchorTag = "EditorOnly";
	public bool individualRotation;
	Transform anchorTransform;
}
