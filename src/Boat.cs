/*
 * A Vehicle that ignores any steering sensitivity or manual-reverse value set on it.
 */
#region Using Declarations

using UnityEngine;

#endregion


public class Boat : Vehicle {

	private BoatController boatController;

	public override float SteeringSensitivity {
		set{}
	}

	public override bool ManualReverse{
		set{}
	}
}
