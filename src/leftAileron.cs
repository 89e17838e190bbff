/*
 * Each physics step turns this object about its local x axis by the inverted horizontal aileron
 * axis plus the vertical one, each times 100, clamped to ±15 degrees. It is held level when both
 * terms are negative. Example: 0.1 and 0.02 give -10 + 2 = -8.
 */
using UnityEngine;

public class leftAileron : MonoBehaviour {
	float AxisRot;
	float VertRot;
	float sum;
	private Transform thisTrans;

	// Use this for initialization
	void Awake ()
	{
		thisTrans = transform;
	}
	
	void FixedUpdate ()
	{
			AxisRot = Input.GetAxis("Horizontal Aileron") * -100;
			VertRot = Input.GetAxis("Vertical Aileron") * 100;
		
			sum = AxisRot + VertRot;
		if(sum >=15f)
		{
			sum = 15;
		}
		else if(sum <= -15)
		{
			sum = -15;
		}
		if(AxisRot < 0f && VertRot < 0f)
		{
			sum = 0f;	
		}
		thisTrans.localRotation = Quaternion.Euler(sum, 0, 0);
	}
}
