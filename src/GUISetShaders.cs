/*
 * Gives the object named outline an outline shader at Start, then sets its Outline Width from a
 * slider on every GUI pass.
 */
using UnityEngine;

public class GUISetShaders : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		GameObject.Find("outline").renderer.material.shader = Shader.Find("Toony Colors Pro/BlackOutline");
		Debug.Log("GUISetShaders: outline shader " + GameObject.Find("outline").renderer.material.shader.name);
	}
	
	void OnGUI ()
	{
		// Each pass feeds the material's current width back in as the slider's value, so the
		// slider tracks it within 0 to 9.
		GameObject.Find("outline").renderer.material.SetFloat("Outline Width",
			GUI.HorizontalSlider(new Rect(Screen.width - 180, 60, 145, Screen.height - 350),
				GameObject.Find("outline").renderer.material.GetFloat("Outline Width"), 0, 9));
	}
}
