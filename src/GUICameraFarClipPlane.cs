/*
 * Lets the main camera's far clip plane be set on screen from a slider or a text field.
 */
using UnityEngine;

public class GUICameraFarClipPlane : MonoBehaviour
{
	Camera cam;
	string farClipText;
	// Use this for initialization
	void Start ()
	{
		cam  = Camera.main;
	}

	void OnGUI () 
	{
		cam.farClipPlane = GUI.HorizontalSlider(new Rect(Screen.width - 150, 350, 125, 20), cam.farClipPlane, 0.3f, 1000f);
		farClipText = GUI.TextField(new Rect(Screen.width - 150, 150, 125, 25), cam.farClipPlane.ToString());
		float farClipPlane;
		// Only text that parses as a float is applied; unparsable text leaves the slider's value,
		// which lies between 0.3 and 1000.
		if(float.TryParse(farClipText, out farClipPlane))
		{
			cam.farClipPlane = farClipPlane;
		}
	}
}
