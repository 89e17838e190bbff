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
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
