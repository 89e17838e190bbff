/*
 * Removes its game object at Start when the device's performance class equals the chosen one
 * exactly; every other class keeps it.
 */
using Performance;
using UnityEngine;

public class DestroyOnSpecifiedDevices : MonoBehaviour
{
	public DevicePerformanceClass performanceClass;

	void Start ()
	{
		if (PerformanceSettings.devicePerformanceType == performanceClass)
		{
			Debug.Log ("DestroyOnSpecifiedDevices: " + name + " removed on a " + performanceClass + " device");
			Destroy (gameObject);
		}
	}
}
