/*
 * Shows the shared static labelContent in a label at the screen's top left.
 */
using UnityEngine;

public class GUIDebugLabel : MonoBehaviour
{
	public static string labelContent = "";
	void OnGUI ()
	{
		GUI.Label (new Rect(0, 0, 592, 100), GUIDebugLabel.labelContent);
	}
}
