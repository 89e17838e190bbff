/*
 * Each physics step greys the material and sets its _RimIntensity to the rigidbody's speed over
 * 1000, so speed 50 gives 0.05.
 */
using UnityEngine;

public class WaterScript : MonoBehaviour {
	
	Material material;
	
	void Awake() {
		material = GetComponent<MeshRenderer>().material;
	}
	
	void FixedUpdate() {
		float velocity = 0;
		if (rigidbody.velocity != Vector3.zero) {
			velocity = rigidbody.velocity.magnitude;
		}
		
		material.color = new Color(0.75f, 0.75f, 0.75f, 1);
		material.SetFloat("_RimIntensity", velocity / 1000);
		
	}
}
