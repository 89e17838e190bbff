using UnityEngine;
using System.Collections.Generic;

public class PMCameraControler : MonoBehaviour {

    public static PMCameraControler instance;
	
	bool camerasDisable;
	
	List<Camera> cameras;
	
	// Use this for initialization
	void Start () {

	}

    /// <summary>
    /// Enables all cameras.
    /// </summary>
    public void EnableCameras() {

	}

    /// <summary>
    /// Disables all cameras.
    /// </summary>
    public void DisableCameras() {

	}
}
