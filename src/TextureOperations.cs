using UnityEngine;

public class TextureOperations : MonoBehaviour {
	
	public static TextureOperations instance;

	public Transform actPrefab;

    public enum GraphicsComponent {
		SmallBanner,
		
	};
	
	public int elementsInLine;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
		
	public void Initialize(int elementsCount){
		
	}
	
	/// <summary>
	/// debugs the mesh verticles.
	/// </summary>
	/// <param name='debugMesh'>
	/// Debug mesh.
	/// </param>
	public void DebugMeshVerticles(Mesh debugMesh){
		
	}
	
	/// <summary>
	/// debugs the triangles.
	/// </summary>
	/// <param name='debugMesh'>
	/// Debug mesh.
	/// </param>
	public void DebugMeshTriangles(Mesh debugMesh){

	}
	
	/// <summary>
	/// debugs the UV.
	/// </summary>
	/// <param name='debugMesh'>
	/// Debug mesh.
	/// </param>
	public void DebugMeshUv(Mesh debugMesh){

	}	
}
