using UnityEngine;

public enum SteeringSetupName
{
	/// <summary>
	/// Positional values: AirPlane is 6 and AirPlaneMilitary 7; inserting a name shifts later ones.
	/// </summary>
	Car,
	Boat,
	Jet,
	Boat2,
	Heli,
	Car_Handbrake,
	AirPlane,
	AirPlaneMilitary
}
