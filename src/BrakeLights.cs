using UnityEngine;

// manages the brake lights rendering, based on
// braking force (0% to 100%): 0% for release,
// 100% when reversing the velocity vector, and
// "in between" depending on the angle

public class BrakeLights : MonoBehaviour 
{
	/// <summary>
	/// A car controller to query brake input
	/// </summary>
	[HideInInspector]
	public CarController carController;
	
	/// <summary>
	/// A material to apply to base color and
	/// emission parameters
	/// </summary>
	public Material brakeLights;
	
	private float startValue;
	private float intensityValue;

	/// <summary>
	/// Find car controller
	/// </summary>
	void Start() 
	{
		// Takes the first CarController found in the scene, not necessarily the one on this
		// object.
		carController = FindObjectOfType(typeof(CarController)) as CarController;
		
		// Only the red channel of the starting emission is kept as the floor; full braking drives
		// it to 1.
		startValue = brakeLights.GetColor("_EmissionColor").r;
		intensityValue = startValue;
	}
	
	/// <summary>
	/// Apply emission color based on brake input
	/// </summary>
	void FixedUpdate() 
	{
		if (carController)
		{
			float value = Mathf.Clamp(carController.brakeLightsIntensity, 0.0f, 1.0f);
		
			// Closes 20% of the gap per physics step: from 0 toward 1 it goes 0.2, 0.36, 0.49.
			intensityValue = Mathf.Lerp(intensityValue, value, 0.2F); 
			float colorValue = Mathf.Lerp(startValue, 1.0f, intensityValue);
			
			Color newColor = new Color(colorValue, 0.0f, 0.0f, 1.0f);
			brakeLights.SetColor("_EmissionColor", newColor);
		}
	}
}
