using UnityEngine;

public class RecordGame : MonoBehaviour
{
	#region VALUES
	/// <summary>
	/// Static, so a single RecordGame reference is shared across the class.
	/// </summary>
	private static RecordGame instance;

	/// <summary>
	/// Two Ghost components are tracked: the car being driven and the ghost car.
	/// </summary>
	private Ghost currentCar;
	private Ghost ghostCar;
	#endregion

	#region UNITY FUNCTIONS
	void Awake ()
	{
	}

	void OnDestroy()
	{
	}
	#endregion

	#region PRIVATE METHODS
	private void HandleVehicleLoaded ()
	{
	}

	private void HandleGameFinished ()
	{
	}

	private void HandleGameStarted ()
	{
	}
	#endregion
}
