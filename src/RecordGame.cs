/*
 * Starts video replay recording when the game starts and stops it when the game finishes. It
 * subscribes to the GameManager events in Awake and unsubscribes in OnDestroy. The vehicle-loaded
 * handler runs no code.
 */
using UnityEngine;

public class RecordGame : MonoBehaviour
{
	#region VALUES
	private static RecordGame instance;

	private Ghost currentCar;
	private Ghost ghostCar;
	#endregion

	#region UNITY FUNCTIONS
	void Awake ()
	{
		// The most recently awakened instance.
		instance = this;
		// Awake subscribes, so the GameManager must already exist here.
		GameManager.Instance.VehicleLoaded += HandleVehicleLoaded;
		GameManager.Instance.GameStarted += HandleGameStarted;
		GameManager.Instance.GameFinished += HandleGameFinished;
	}

	void OnDestroy()
	{
		// The game manager may be gone with the scene already.
		if (GameManager.Instance != null)
		{
			GameManager.Instance.VehicleLoaded -= HandleVehicleLoaded;
			GameManager.Instance.GameStarted -= HandleGameStarted;
			GameManager.Instance.GameFinished -= HandleGameFinished;
		}
	}
	#endregion

	#region PRIVATE METHODS
	private void HandleVehicleLoaded ()
	{
	}

	private void HandleGameFinished ()
	{
		VideoReplayManager.Instance.StopRecording();
	}

	private void HandleGameStarted ()
	{
		VideoReplayManager.Instance.StartRecording();
	}
	#endregion
}
