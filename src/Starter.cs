/*
 * Holds a shared engine flag. One button always turns it on, and a bottom-centred button toggles
 * it and changes its label to match.
 */
using UnityEngine;

using Settings;

public class Starter : MonoBehaviour
{
	public static bool engine = false;
	
	void Start () 
	{
	}
	void OnGUI ()
	{
		if (GUI.Button(new Rect(25, 330, 160, 30), "Engine: ON"))
		{
			engine = true;
			Debug.Log("Starter: engine on");
		}		
		
		// Centres the 235-pixel button by integer division; a width of 1024 gives 394.
		var buttonX = (Screen.width - 235) / 2;
		
		if (GUI.Button(new Rect(buttonX, Screen.height - 125, 235, 50), (engine ? "LOWER ENGINE" : "START ENGINE")))
		{
			engine = !engine;
			Debug.Log("Starter: engine " + (engine ? "started" : "lowered"));
		}
	}
}
