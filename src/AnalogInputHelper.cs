/*
 * Sets its value from minAngle and maxAngle through Remap.lerp by the lever value it is given,
 * with invert swapping the ends and otherSideValue taking the opposite order. It then passes
 * -value/90 to the main input controller for Input.current.throttle; AnalogBarController's
 * OnVelocityChanged broadcast reaches it here.
 */
using UnityEngine;

public class AnalogInputHelper : InputControll {

	/// <summary>
	/// The lever broadcasts its value each time it is moved.
	/// </summary>
	void OnVelocityChanged(float value){

		SetValue(value);

	}
	
	public void SetValue(float value){

		float min = 0;
		float max = 0;

		min = minAngle;
		max = maxAngle;

		if(!initialized){

			this.value = min;
			this.otherSideValue = max;
			Debug.LogWarning("initAnalog: " + value);
			initialized = true;

		}

		if( invert ){
		
			this.value 		= Remap.lerp(max, min, value);
			this.otherSideValue = Remap.lerp(min, max, value);

		}else{
		
			this.value 		= Remap.lerp(min, max, value);
			this.otherSideValue = Remap.lerp(max, min, value);

		}
		
		this.inputController.MainInputController.ControllSet( Input.current.throttle, -(this.value/90) );
		
	}
	
}
