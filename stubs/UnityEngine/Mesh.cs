// Stand-in for the engine's meshes: a mesh keeps its vertices, uv and colors (reading an array
// gives a copy, as the engine does); a mesh filter holds the object's mesh, its own copy once read
// through .mesh. Nothing is drawn.
using System.Linq;

namespace UnityEngine
{
	public class Mesh : Object
	{
		Vector3[] vertexArray = new Vector3[0];
		Vector2[] uvArray = new Vector2[0];
		Color[] colorArray = new Color[0];

		public Vector3[] vertices { get { return vertexArray.ToArray(); } set { vertexArray = value.ToArray(); } }
		public Vector2[] uv { get { return uvArray.ToArray(); } set { uvArray = value.ToArray(); } }
		public Color[] colors { get { return colorArray.ToArray(); } set { colorArray = value.ToArray(); } }
		public int vertexCount { get { return vertexArray.Length; } }
		/// <summary>The box around the vertices.</summary>
		public Bounds bounds
		{
			get
			{
				if (vertexArray.Length == 0) return new Bounds();
				Bounds box = new Bounds(vertexArray[0], Vector3.zero);
				foreach (Vector3 v in vertexArray) box.Encapsulate(new Bounds(v, Vector3.zero));
				return box;
			}
		}

		internal Mesh Copy()
		{
			return new Mesh { name = name, vertexArray = vertexArray, uvArray = uvArray, colorArray = colorArray };
		}
	}

	public class MeshFilter : Component
	{
		Mesh instance;
		public Mesh sharedMesh = new Mesh();

		/// <summary>The object's own mesh: a copy of the shared one, made on the first read.</summary>
		public Mesh mesh
		{
			get { return instance ?? (instance = sharedMesh.Copy()); }
			set { instance = value; }
		}
	}
}
