/*
 * Holds private drivetrain, axles and force-feedback fields; its Start does nothing.
 */
using UnityEngine;

public class CarDebug : MonoBehaviour {

	private Drivetrain drivetrain;
	private Axles axles;
	private ForceFeedback forceFeedback;

	void Start() 
	{
	}
}
