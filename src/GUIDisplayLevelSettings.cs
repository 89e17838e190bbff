/*
 * Shows the current level's name and scenery near the top of the screen, and its Settings button
 * logs the level's difficulty and star time thresholds.
 */
using UnityEngine;

using Settings;

public class GUIDisplayLevelSettings : MonoBehaviour
{
	void OnGUI ()
	{
		if(GUI.Button(new Rect(Screen.width - 150, 210, 150, 40), "Settings"))
		{
			LevelDataManager.LevelSettings settings = GameManager.Instance.CurrentLevelSettings;
			Debug.Log("GUIDisplayLevelSettings: level " + settings.LevelName + ", scenery " + settings.SceneryName +
				", difficulty " + settings.gameDifficulty + ", star times " + string.Join(" ", settings.timeThresholds));
		}
		
		// The 400-pixel label is centred by starting it half its width left of the screen's
		// middle.
		GUI.Label(new Rect((Screen.width / 2) - (400 / 2), 45, 400, 30),
			GameManager.Instance.CurrentLevelSettings.LevelName + "   " + 
			GameManager.Instance.CurrentLevelSettings.SceneryName);
	}
}
