using UnityEngine;

/// <summary>
/// Runs in the editor too. rendererBounds is public, so Unity serializes it with the object.
/// </summary>
[ExecuteInEditMode]
public class MeshSizeDisplay : MonoBehaviour
{
	public Bounds rendererBounds;

	// Use this for initialization
	void Start ()
	{
		rendererBounds = renderer.bounds;
		Debug.Log ("MeshSizeDisplay: " + name + " size " + rendererBounds.size);
	}
	
	// Update is called once per frame
	void Update ()
	{
		rendererBounds = renderer.bounds;
	}
}
