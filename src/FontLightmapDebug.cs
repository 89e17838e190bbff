/*
 * Every frame, even in the editor, gives the font's renderer the pivot renderer's lightmap index.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class FontLightmapDebug : MonoBehaviour
{
	public exSpriteFont font;
	
	public Transform fontPivot;
	
	void Update ()
	{
		font.baseControl.renderer.lightmapIndex = fontPivot.renderer.lightmapIndex;
	}
}
