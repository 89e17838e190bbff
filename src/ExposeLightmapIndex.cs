/*
 * Copies the renderer's lightmap index into a public field at Start and every frame, in the editor
 * too.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class ExposeLightmapIndex : MonoBehaviour
{
	public int lightmapIndex = -1;
	
	void Start()
	{
		lightmapIndex = renderer.lightmapIndex;
		Debug.Log("ExposeLightmapIndex: " + name + " lightmap " + lightmapIndex);
	}
	
	void Update()
	{
		lightmapIndex = renderer.lightmapIndex;
	}
}
