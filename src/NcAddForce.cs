/*
 * Pushes the Rigidbody once, along the object's forward axis, after the start delay. Both the
 * delay and the force are scaled by the effect speed. For example, a delay of 1 at speed 2 fires
 * after 0.5 seconds with twice m_Value. With no Rigidbody nothing happens. The empty
 * OnUpdateEffectSpeed means later speed changes do not affect it.
 */
using UnityEngine;

public class NcAddForce : NcEffectBehaviour
{
	public ForceMode	m_ForceMode	= ForceMode.Force;
	// The force along the object's forward axis.
	public float		m_Value		= 0;
	
	void Start()
	{
		Invoke( "AddForce", m_fStartDelayTime / m_fSpeedRate );
	}

	void AddForce()
	{
		if( rigidbody )
		{
			rigidbody.AddForce( transform.forward * m_Value * m_fSpeedRate, m_ForceMode );	
			Debug.Log( "NcAddForce: " + name + " pushed by " + ( transform.forward * m_Value * m_fSpeedRate ) + " (" + m_ForceMode + ")" );
		}
	}
	
	public override void OnUpdateEffectSpeed (float fSpeedRate, bool bRuntime)
	{
	}
}
