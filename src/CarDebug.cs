using UnityEngine;

public class CarDebug : MonoBehaviour {

	private Drivetrain drivetrain;
	private Axles axles;
	private ForceFeedback forceFeedback;

	/// <summary>
	/// Start has no body, so the component does nothing at runtime.
	/// </summary>
	void Start() 
	{
	}
}
