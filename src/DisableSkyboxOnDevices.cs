/*
 * Clears the scene's skybox in Awake when the device's performance class is Slow; other classes
 * keep theirs.
 */
using Performance;
using UnityEngine;

public class DisableSkyboxOnDevices : MonoBehaviour
{
    # region MonoBehaviour

	void Awake ()
	{
		if (PerformanceSettings.devicePerformanceType == DevicePerformanceClass.Slow)
		{
			RenderSettings.skybox = null;
			Debug.Log ("DisableSkyboxOnDevices: skybox off on a Slow device");
		}
	}

	#endregion
}
