using UnityEngine;

public class ExampleDpadRendering : MonoBehaviour
{
	public DynamicDpad dynamicDpad;
	public GameObject dpad;
	public GameObject dpadKnob;

	/// <summary>
	/// Reads the pad state and drives two display objects, the pad base and its knob.
	/// </summary>
	void Update ()
	{
	}
}
