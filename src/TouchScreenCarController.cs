/*
 * Feeds CarController from PlayerInput: Start subscribes to action events, which reach
 * InputHandlerPressed only while touch input is active, and OnDestroy unsubscribes if PlayerInput
 * still exists.
 */
using UnityEngine;

public class TouchScreenCarController : CarController 
{		
	/// <summary>
	/// Pending gear request; GetInput hands it out once and then resets it to 0.
	/// </summary>
	public int targetGear;


	protected override void Start() 
	{
		base.Start();
		PlayerInput.Instance.ActionInputRegistered += HandlePlayerInputInstanceActionInputRegistered;
	}

	protected void OnDestroy()
	{
		if (PlayerInput.Instance != null)
		{
			PlayerInput.Instance.ActionInputRegistered -= HandlePlayerInputInstanceActionInputRegistered;
		}
	}

	private void HandlePlayerInputInstanceActionInputRegistered (PlayerInput.InputActions action, object[] param)	
	{
		if(PlayerInput.Instance.InputType == PlayerInput.InputMethod.TouchInput)
			InputHandlerPressed(action);		
	}

    /// <summary>
    /// forwardBackInput is split into throttle and brake: 0.6 gives throttle 0.6 and brake 0, while
    /// -0.4 gives throttle 0 and brake 0.4.
    /// </summary>
    protected override void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear)
	{		
		var inputVector = PlayerInput.Instance.GetPlayerInputVector();
		// throttle input
		throttleInput = Mathf.Clamp(inputVector.forwardBackInput, 0, 1);
		// brake input
		brakeInput = -Mathf.Clamp(inputVector.forwardBackInput, -1, 0);
		// steer input
		steerInput = inputVector.leftRightInput;
		// handbrake input
		handbrakeInput = inputVector.specialInput;

		targetGear = this.targetGear;
		startEngineInput = false;

		// clutch input
		clutchInput = inputVector.clutchInput;

		// start engine input
		if (PlayerInput.Instance.IsInputRegistered(PlayerInput.InputActions.Engine))
			startEngineInput = PlayerInput.Instance.GetInput(PlayerInput.InputActions.Engine).FilterInputValue;	

		// Cleared after being copied out, so one request is reported by a single GetInput call.
		this.targetGear = 0;
	}
}
