using UnityEngine;

public class NcRotation : NcEffectBehaviour
{
	public bool	m_bWorldSpace = true;
	// Degrees a second about each axis.
	public Vector3	m_Value = Vector3.zero;
	
	void Update()
	{
		// When set, it rotates about the world axes; otherwise about its own axes.
		if( m_bWorldSpace )
			transform.Rotate( m_Value * m_fSpeedRate * Time.deltaTime, Space.World );
		else
			transform.Rotate( m_Value * m_fSpeedRate * Time.deltaTime, Space.Self );
	}
	
	public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
	}
}
