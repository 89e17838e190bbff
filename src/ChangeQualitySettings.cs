using Performance;
using UnityEngine;

public class ChangeQualitySettings : MonoBehaviour
{
	void Start ()
	{
		// The classes and the quality levels both go up from the lowest: Slow takes Fastest, Fast
		// takes Beautiful.
		QualitySettings.currentLevel = (QualityLevel)(int)PerformanceSettings.devicePerformanceType;
		Debug.Log ("ChangeQualitySettings: quality " + QualitySettings.currentLevel + " on a " + PerformanceSettings.devicePerformanceType + " device");
	}
}
