/*
 * A button shows the current quality level and raises it by one on each press.
 */
using UnityEngine;

public class QualitySettingsChange : MonoBehaviour
{
	void OnGUI ()
	{
		if (GUI.Button (new Rect (255, 400, 110, 30), "Graphics setting: " + QualitySettings.currentLevel.ToString()))
		{
			QualitySettings.currentLevel++;
			Debug.Log ("QualitySettingsChange: quality " + QualitySettings.currentLevel);
		}
	}
}
