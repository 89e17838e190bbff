/*
 * Toggles between two cameras, keeping exactly one camera and its AudioListener enabled at a time.
 * Start makes cam1 active, and each SwitchCam call flips to the other camera. Both cameras need an
 * AudioListener, or Start throws.
 */
using UnityEngine;

public class changeCameras : MonoBehaviour {
	private static changeCameras instance;
	public Camera cam1;
	public Camera cam2;
	
	private AudioListener listener1;
	private AudioListener listener2;
	
	private int switchCount;
	// Use this for initialization
	void Start () {
		switchCount = 0;
		
		listener1 = cam1.GetComponent<AudioListener>();
		listener2 = cam2.GetComponent<AudioListener>();
		
		cam1.enabled = true;
		cam2.enabled = false;
		
		listener1.enabled = true;
		listener2.enabled = false;
	}
	
	public void SwitchCam(){
		switchCount++;
		
		// Odd counts show cam2 and even counts show cam1, so calls alternate from the state Start
		// set.
		if (switchCount%2 == 1){
			cam1.enabled = false;
			cam2.enabled = true;
			listener2.enabled = true;
			listener1.enabled = false;
		}
		else{
			cam2.enabled = false;
			cam1.enabled = true;	
			listener1.enabled = true;
			listener2.enabled = false;
		}
	}
	
}
