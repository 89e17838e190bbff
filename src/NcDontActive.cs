/*
 * Hides its object when the effect's action switch is off. With the switch off, Awake deactivates
 * the object at once. With it on, the object deactivates itself 0.1 seconds after Awake and again
 * 0.1 seconds after each re-enable.
 */
using UnityEngine;

public class NcDontActive : NcEffectBehaviour
{
	void Awake()
	{
		if( m_bActionSwitch == false )
			gameObject.SetActive( false );
		else
			Invoke( "SelfDisable", 0.1f );
	}

	void OnEnable()
	{
		if( m_bActionSwitch )
			Invoke( "SelfDisable", 0.1f );
	}

	void SelfDisable()
	{
		gameObject.SetActive( false );
		Debug.Log( "NcDontActive: " + name + " disabled" );
	}
}
