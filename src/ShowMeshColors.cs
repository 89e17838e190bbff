using System.Linq;
using UnityEngine;

[ExecuteInEditMode()]
[RequireComponent(typeof(MeshFilter))]
public class ShowMeshColors : MonoBehaviour
{
	Mesh mesh;

    // Use this for initialization
	void Start ()
	{
		if(mesh == null)
		{
			// MeshFilter.mesh returns this object's own mesh instance, and that instance is what
			// gets edited.
			mesh = GetComponent<MeshFilter>().mesh;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if(mesh == null)
		{
			mesh = GetComponent<MeshFilter>().mesh;
		}
		Color[] colorsBefore = mesh.colors;
		
		for(int i = 0; i < mesh.vertexCount; i ++)
		{
			// Reassigned once per vertex, and the last pass wins. The blue value ends at
			// (vertexCount - 1) / 50; for example, 26 vertices give 0.5. The array takes one colour
			// a vertex: the first four as given, any further ones clear.
			mesh.colors = new Color[]{
			new Color(1, 0, 0, 1),
			new Color(1, 0, i / 50f, 1),
			new Color(0, 1, i / 50f, 1),
			new Color(0, 0, 1, 1)}.Concat(new Color[mesh.vertexCount]).Take(mesh.vertexCount).ToArray();
		}
		if (!mesh.colors.SequenceEqual(colorsBefore))
			Debug.Log("ShowMeshColors: " + name + " colors " + string.Join(" ", mesh.colors.Select(c => c.ToString()).ToArray()));
	}
}
