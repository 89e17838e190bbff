/*
 * At start, sets the attached camera's orthographic size to 200 when the device's performance
 * class matches performanceClass.
 */
using UnityEngine;
using Performance;

public class ChangeCameraSizeOnTargetPerformance : MonoBehaviour {

	const int kCameraSize = 200;
	public DevicePerformanceClass performanceClass;

	//used only in start method
	void Start () {

		if (PerformanceSettings.devicePerformanceType == performanceClass)
			camera.orthographicSize = kCameraSize;
	}
}
