/*
 * Sets the four UVs of this object's mesh from the ratio of screen size to the main camera's pixel
 * size. When pixelPerfect is set, it also sizes the SpriteRoot to its sprite rect and moves it
 * next to the camera.
 */
using UnityEngine;

public class MeshMaster : MonoBehaviour {
	public Camera mainCamera;
	bool isSetUVMapping=false;
	public bool pixelPerfect=false;
	bool isSetPixelPerfect=false;

	// Use this for initialization
	void Start () {
		SetMesh();
	}

	void SetMesh()
	{
		Mesh mesh;

		mesh=GetComponent<MeshFilter>().mesh;
		// U comes from the height ratio and V from the width ratio. A camera that fills the screen
		// gives 1 for both, the full texture; a camera half the screen wide lets V reach 2. The
		// mesh must have four vertices to match this array.
		mesh.uv=new Vector2[]{
			new Vector2(0.0f,(1.0f/(float)mainCamera.pixelWidth)*(float)Screen.width),
			new Vector2(0.0f,0.0f),
			new Vector2((1.0f/(float)mainCamera.pixelHeight)*(float)Screen.height,(1.0f/(float)mainCamera.pixelWidth)*(float)Screen.width),
			new Vector2((1.0f/(float)mainCamera.pixelHeight)*(float)Screen.height,0.0f)
		};
		Debug.Log("MeshMaster: "+name+" uv scale "+mesh.uv[2]);
		if(pixelPerfect)
			makePixelPerfect();
	}

	void makePixelPerfect()
	{
		Debug.Log("PERFECT");
		Vector2 camsize=GetComponent<SpriteRoot>().Get_SpriteRect();
		// The first placement is at the origin; the line after it moves the sprite to the camera's
		// x and y. In both, z is 0.05 past the camera's z.
		transform.position=new Vector3(0,0,mainCamera.transform.position.z+0.05f);
		
		GetComponent<SpriteRoot>().width=(int)camsize.x;
		GetComponent<SpriteRoot>().height=(int)camsize.y;
		transform.position=new Vector3(mainCamera.transform.position.x,mainCamera.transform.position.y,mainCamera.transform.position.z+0.05f);
		Debug.Log("MeshMaster: "+name+" sprite "+GetComponent<SpriteRoot>().width+"x"+GetComponent<SpriteRoot>().height+" at "+transform.position);
	}

	void OnDrawGizmos()
	{
		// The UVs are applied again during gizmo drawing only while isSetUVMapping is true.
		if(isSetUVMapping)
				SetMesh();
	}
}
