using UnityEngine;

public class GUIDebugLabel : MonoBehaviour
{
	/// <summary>
	/// Static so any code can set the text. It is drawn at the top-left on every GUI pass.
	/// </summary>
	public static string labelContent = "";
	void OnGUI ()
	{
		GUI.Label (new Rect(0, 0, 592, 100), GUIDebugLabel.labelContent);
	}
}
