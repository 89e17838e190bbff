/*
 * Declares a window rect, a visibility flag, a helicopter reference and value arrays for a demo
 * window; its Unity callbacks and RestoreParam run no code.
 */
using UnityEngine;

public class DemoScene : MonoBehaviour 
{
	private Rect 			_windowRect;
	private bool 			_showWindow 		= false;
	private GameObject		_heli;
	private bool[] 			boolbalues;
	private float[] 		values;

	void Awake()
	{
	}

	void OnGUI()
	{
	}
	
	void DoMyWindow(int windowID) 
	{
	}
	
	public void RestoreParam()
	{
	}
	
	void Update()
	{
	}
}
