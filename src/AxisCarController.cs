using UnityEngine;

public class AxisCarController : CarController {       
    /// <summary>
    /// Throttle axis
    /// </summary>
    public string throttleAxis = "Throttle";
    /// <summary>
    /// Brake Axis
    /// </summary>
    public string brakeAxis = "Brake";
    /// <summary>
    /// Steer Axis
    /// </summary>
    public string steerAxis = "Steering";

    public string handbrakeAxis = "Handbrake";

    /// <summary>
    /// Clutch axis
    /// </summary>
    public string clutchAxis = "Clutch";

    /// <summary>
    /// Shift up
    /// 0 - no shift
    /// 1 - shift up
    /// 2 - shift down
    /// </summary>
    public string shiftUpButton = "ShiftUp";

    /// <summary>
    /// Shift down
    /// </summary>
    public string shiftDownButton = "ShiftDown";

    /// <summary>
    /// Start engine
    /// </summary>
    public string startEngineButton = "StartEngine";

    /// <summary>
    /// Gets the input.
    /// No button for steering (0 keys)
    /// Up shift: Left Shift
    /// Down shift: Left Control
    /// Throttle: W, Upper (Forward) Arrow
    /// Brake: S, Lower (Back) Arrow
    /// </summary>
    /// <param name="throttleInput">Throttle input.</param>
    /// <param name="brakeInput">Brake input.</param>
    /// <param name="steerInput">Steer input.</param>
    /// <param name="handbrakeInput">Handbrake input.</param>
    /// <param name="clutchInput">Clutch input.</param>
    /// <param name="startEngineInput">Start engine input.</param>
    /// <param name="targetGear">Target gear.</param>
    protected override void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear)
    {
        // throttle input
        throttleInput = Input.GetAxis(throttleAxis);
        // brake input
        brakeInput = Input.GetAxis(brakeAxis);
        // steer input
        steerInput = Input.GetAxis(steerAxis);
        // handbrake input
        handbrakeInput = Input.GetAxis(handbrakeAxis);
		// clutch input
		clutchInput = Input.GetAxis(clutchAxis);

        startEngineInput = false;
        targetGear = 0;

#if !(UNITY_4_5 || UNITY_4_5 || UNITY_4_4 || UNITY_4_3 || UNITY_4_2 || UNITY_4_1 || UNITY_4_0)
		// start engine input (Unity 5+)
		if (Input.GetButtonDown(startEngineButton))
				startEngineInput = Input.GetButtonDown(startEngineButton);	
		// target gear input (Unity 5+)
		if (Input.GetButtonDown(shiftUpButton))
			targetGear = 1;
		else if (Input.GetButtonDown(shiftDownButton))
			targetGear = 2;
#endif
	}
}
