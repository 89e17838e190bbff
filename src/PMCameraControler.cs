using UnityEngine;
using System.Collections.Generic;

public class PMCameraControler : MonoBehaviour {

    /// <summary>
    /// Public and static, so any script can reach or replace this controller.
    /// </summary>
    public static PMCameraControler instance;
	
	bool camerasDisable;
	
	/// <summary>
	/// Null until assigned; bool camerasDisable starts false.
	/// </summary>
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
