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
	}
}
