/*
 * Each physics step turns this object about its local x axis by the horizontal plus the vertical
 * aileron axis, each times 100, clamped to ±15 degrees. It is held level when horizontal is
 * positive and vertical negative. Example: 0.1 and 0.02 give 10 + 2 = 12.
 */
using UnityEngine;

public class rightAileron : MonoBehaviour {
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
			AxisRot = Input.GetAxis("Horizontal Aileron") * 100;
			VertRot = Input.GetAxis("Vertical Aileron") * 100;
		
			sum = AxisRot + VertRot;
		if(sum >=15)
		{
			sum = 15;
		}
		else if(sum <= -15)
		{
			sum = -15;
		}
		if(AxisRot > 0  && VertRot < 0)
		{
			sum = 0f;	
		}
		thisTrans.localRotation = Quaternion.Euler(sum, 0, 0);

	}
}
