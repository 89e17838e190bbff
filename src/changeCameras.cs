using UnityEngine;

/// <summary>
/// Toggles between two cameras, keeping exactly one camera and its audio listener enabled so only
/// one listener is active.
/// </summary>
public class changeCameras : MonoBehaviour {
	private static changeCameras instance;
	public Camera cam1;
	public Camera cam2;
	
	private AudioListener AL1;
	private AudioListener AL2;
	
	private int count1;
	// Use this for initialization
	void Start () {
		count1 = 0;
		
		AL1 = cam1.GetComponent<AudioListener>();
		AL2 = cam2.GetComponent<AudioListener>();
		
		cam1.enabled = true;
		cam2.enabled = false;
		
		AL1.enabled = true;
		AL2.enabled = false;
	}
	
	public void SwitchCam(){
		count1++;
		
		// Odd counts show cam2 and even counts cam1, so every call flips the view; cam1 is the
		// start view.
		if (count1%2 == 1){
			cam1.enabled = false;
			cam2.enabled = true;
			AL2.enabled = true;
			AL1.enabled = false;
		}
		else{
			cam2.enabled = false;
			cam1.enabled = true;	
			AL1.enabled = true;
			AL2.enabled = false;
		}
	}
	
}
