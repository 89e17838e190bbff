using UnityEngine;

public class DisableCameraWhenFinished : MonoBehaviour
{
	void Start ()
	{
		LevelEventController.levelLoaded += HandleLevelLoaded;
		LevelEventController.GameFinished += HandleGameFinished;
	}

	void OnDestroy ()
	{
		LevelEventController.levelLoaded -= HandleLevelLoaded;
		LevelEventController.GameFinished -= HandleGameFinished;
	}

	/// <summary>
	/// The camera is on while a level is played and off once it is finished.
	/// </summary>
	void HandleLevelLoaded ()
	{
		camera.enabled = true;
	}

	void HandleGameFinished ()
	{
		camera.enabled = false;
	}

}
