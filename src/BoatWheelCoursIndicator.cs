/*
 * Each frame eases the wheel's z angle toward minus the parent's x angle by lerpSpeed × deltaTime,
 * and pins this object's own rotation at zero.
 */
using UnityEngine;

public class BoatWheelCoursIndicator : MonoBehaviour {

	public Transform wheelTrans;
	public float lerpSpeed = 1;

	private Transform trans;

	
	void Awake () {
		
		trans = transform;

	}
	
	private void OnEnable () {
		
		wheelTrans.gameObject.SetActive(true);

	}

	private void Update () {
		

		wheelTrans.localRotation = Quaternion.Lerp(wheelTrans.localRotation, Quaternion.Euler(0,0,-trans.parent.localRotation.eulerAngles.x), lerpSpeed*Time.deltaTime);
		trans.localRotation = Quaternion.Euler(0,0,0);


	}

}
