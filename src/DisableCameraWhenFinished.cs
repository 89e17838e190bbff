using UnityEngine;

public class DisableCameraWhenFinished : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}

	void HandleLevelLoaded ()
	{
        
	}

	void HandleGameFinished ()
	{
	}

}
