/*
 * Reads the sprite border's mesh bounds at Start, scales their size by boundSizeMultiplier, and
 * draws them as a green gizmo box.
 */
using UnityEngine;

public class DrawBounds : MonoBehaviour
{
	public Bounds bounds;
	public float boundSizeMultiplier = 1;
	
	void Start()
	{
		bounds = GetComponent<exSpriteBorder>().GetMesh().bounds;

		// Size scales about the same centre; for example size (2, 1, 0) with multiplier 1.5
		// becomes (3, 1.5, 0).
		bounds.size = new Vector3(
			bounds.size.x * boundSizeMultiplier,
			bounds.size.y * boundSizeMultiplier,
			bounds.size.z * boundSizeMultiplier);
		Debug.Log("DrawBounds: " + name + " bounds " + bounds.center + " size " + bounds.size);
	}
	
	public void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		// Drawn around the object's position at a fixed z of -0.04, whatever the object's depth.
		Gizmos.DrawCube(new Vector3(transform.position.x + bounds.center.x, transform.position.y + bounds.center.y, -0.04f),
            new Vector3(bounds.size.x, bounds.size.y, -0.04f));
	}
}
