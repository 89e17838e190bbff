using Performance;
using UnityEngine;

public class DestroyOnSpecifiedDevices : MonoBehaviour
{
	/// <summary>
	/// Public, so each instance chooses its own class in the inspector.
	/// </summary>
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
