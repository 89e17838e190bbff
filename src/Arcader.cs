using UnityEngine;

public class Arcader : Modifier
{
	/// <summary>
	/// Modifies the center of gravity of the car based on a rule
	/// </summary>
	/// <param name="COGYShift">Result shift</param>
	/// <param name="absLateralSlip">Absolute lateral slip</param>
	/// <param name="strength">Strength of the effect</param>
	protected override void COGHelper(out float COGYShift, float absLateralSlip, float strength)
	{
		// This rule never shifts the centre of gravity.
		COGYShift = 0.0f;
	}
		
	/// <summary>
	/// Modifies the torque of the car based on a rule
	/// </summary>
	/// <param name="torque">Result value</param>
	/// <param name="absLateralSlip">Absolute lateral slip (used as scalar)</param>
	/// <param name="lateralSlip">Lateral slip (used to direct the torque)</param>
	/// <param name="strength">Strength of the effect</param>
	protected override void TorqueHelper(out float torque, float absLateralSlip, float lateralSlip, float strength)
	{
		// Torque only acts beyond a lateral slip of ±4 and shrinks with its square root. At slip
		// 16 it is 0.006/4*strength = 0.0015*strength.
		if (lateralSlip > 4.0f)
		{
			torque = 0.006f / Mathf.Sqrt(absLateralSlip) * strength;
		}
		else if (lateralSlip < -4.0f)
		{
			torque = -0.006f / Mathf.Sqrt(absLateralSlip) * strength;
		}
		else
		{
			torque = 0.0f;
		}
	}
		
	/// <summary>
	/// Modifies the sideway grip of the car based on a rule
	/// </summary>
	/// <param name="gripSlip">Result grip slip</param>
	/// <param name="gripVelo">Result grip velocity</param>
	/// <param name="absLateralSlip">Absolute lateral slip</param>
	/// <param name="strength">Strength of the effect</param>
	protected override void GripHelper(out float gripSlip, out float gripVelo, float absLateralSlip, float strength)
	{
		// Grip slip falls as slip grows: slip 0.5 gives 0.04*strength. Grip velocity ignores slip.
		gripSlip = 0.02f / absLateralSlip * strength;
		gripVelo = 2.3f * strength;
	}
		
	protected override void ResetParameters()
	{
		// empty
	}
}
