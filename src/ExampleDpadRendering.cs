/*
 * Each frame moves the knob object to the d-pad's value as a local offset, so full deflection puts
 * it one unit from its parent's origin.
 */
using UnityEngine;

public class ExampleDpadRendering : MonoBehaviour
{
	public DynamicDpad dynamicDpad;
	public GameObject dpad;
	public GameObject dpadKnob;

	void Update ()
	{
		dpadKnob.transform.localPosition = new Vector3(dynamicDpad.Value.x, dynamicDpad.Value.y, 0);
	}
}
