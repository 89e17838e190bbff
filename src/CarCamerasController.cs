using UnityEngine;

/// <summary>
/// Hands the loaded vehicle to the car cameras beneath it as the target they follow.
/// </summary>
public class CarCamerasController : MonoBehaviour
{
	void Awake()
	{
		LevelEventController.VehicleLoaded += HandleVehicleLoaded;
	}

	void OnDestroy()
	{
		LevelEventController.VehicleLoaded -= HandleVehicleLoaded;
	}

	void HandleVehicleLoaded()
	{
		Transform vehicle = GameManager.Instance.Vehicle.transform;
		foreach (CarCameras carCamera in GetComponentsInChildren<CarCameras>())
		{
			carCamera.target = vehicle;
			carCamera.mtarget = vehicle;
		}
		foreach (CameraSmoothFollow follow in GetComponentsInChildren<CameraSmoothFollow>())
			follow.target = vehicle;
	}
}
