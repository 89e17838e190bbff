/*
 * Its button hides the AIControlertest object, stops the main camera's audio, disables the camera
 * controller and quits, while every GUI pass rescales mr_fence_cutted.
 */
using UnityEngine;

public class GUITimeScale : MonoBehaviour
{	
	void OnGUI ()
	{
		if (GUI.Button(new Rect(10, 200, 145, 20), "Now do your scenery"))
		{
			Debug.Log("GUITimeScale: AI, camera audio and camera controller off, quitting");
			GameObject.Find("AIControlertest").SetActiveRecursively(false);
			Camera.main.GetComponent<AudioSource>().Stop();
			Camera.main.GetComponent<GlobalCameraController>().enabled = false;
			Application.Quit();
		}
		
		// This runs on every GUI event, not only on the press.
		GameObject.Find("mr_fence_cutted").transform.localScale = new Vector3(30, 3, 3);
	}
	
}
