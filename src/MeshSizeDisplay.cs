using UnityEngine;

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
