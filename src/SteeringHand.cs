using UnityEngine;

public enum SteeringHand
{
	/// <summary>
	/// Right is 0, so an unset value reads as Right.
	/// </summary>
	Right,
	Left
}
