using Performance;
using UnityEngine;

public class DisableSkyboxOnDevices : MonoBehaviour
{
    # region MonoBehaviour

	/// <summary>
	/// Awake runs before any Start, so changes made here come before other scripts' Start.
	/// </summary>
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
