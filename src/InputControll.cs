using UnityEngine;

/// <summary>
/// One on-screen input control of the player's input: the angle range its value moves in, its
/// value and the other side's, and whether it is pressed. A control is its own input controller
/// and hands its value to the player's input.
/// </summary>
public class InputControll : MonoBehaviour
{
	/// <summary>
	/// The axes of the player's input that a control sets, by the names PlayerInput.ControllSet takes.
	/// </summary>
	public class Input
	{
		public static readonly Input current = new Input();
		public readonly string throttle = "Throttle";
	}

	public float minAngle;
	public float maxAngle;
	public bool invert;
	[HideInInspector] public bool initialized;
	[HideInInspector] public float value;
	[HideInInspector] public float otherSideValue;
	private bool isPressed;

	public float MinAngle
	{
		get { return minAngle; }
		set { minAngle = value; }
	}

	public float MaxAngle
	{
		get { return maxAngle; }
		set { maxAngle = value; }
	}

	public float DefaultAngle { get; set; }

	public InputControll inputController
	{
		get { return this; }
	}

	public PlayerInput MainInputController
	{
		get { return PlayerInput.Instance; }
	}

	public bool IsPressed
	{
		get { return isPressed; }
	}

	/// <summary>
	/// The pressed state, as an action's input reads it.
	/// </summary>
	public bool FilterInputValue
	{
		get { return isPressed; }
	}

	public void SetInput(int pressed)
	{
		isPressed = pressed != 0;
	}
}
