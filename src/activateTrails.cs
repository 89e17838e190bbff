/*
 * Each frame, finds every ParticleEmitter under this object and enables them only while the shared
 * thrust value is at least 15.
 */
using UnityEngine;

public class activateTrails : MonoBehaviour {
	public Component[] emitters;
	
	// Update is called once per frame
	void Update () {
		 emitters = gameObject.GetComponentsInChildren(typeof(ParticleEmitter));
        foreach (ParticleEmitter em in emitters) {
    			if(thrustGUI.thrust < 15f){
        			em.enabled = false;
    			}
				else{
					em.enabled = true;
				}
		}
	}
}
