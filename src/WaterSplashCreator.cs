/*
 * Sets its own GameObject active at start through the legacy active property.
 */
using UnityEngine;

public class WaterSplashCreator : MonoBehaviour {

	void Start () {
	
		this.gameObject.active = true;

	}

}
