/*
 * Copies the required mesh renderer's world-space bounds into a public field at Start and every
 * frame, in the editor as well.
 */
using UnityEngine;

[ExecuteInEditMode()]
[RequireComponent(typeof(MeshRenderer))]
public class ExposeRendererBounds : MonoBehaviour
{
	public Bounds bounds;
	
	void Start()
	{
		bounds = GetComponent<MeshRenderer>().bounds;
		Debug.Log("ExposeRendererBounds: " + name + " bounds " + bounds.center + " size " + bounds.size);
	}

	void Update()
	{
		bounds = GetComponent<MeshRenderer>().bounds;
	}
}
