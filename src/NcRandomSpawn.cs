/*
 * On each enable, sets the chosen local axis to a random angle and/or gives the object a random
 * uniform scale. Random.Range with the integers 0 and 360 returns a whole number from 0 to 359.
 * The other two angles are read back from the current Euler angles, so only the chosen axis
 * changes.
 */
using UnityEngine;

public class NcRandomSpawn : NcEffectBehaviour
{
	public bool 	m_Rotation	= false;
	public AXIS 	m_RatationAxis	= AXIS.Z;
	public bool 	m_Scale		= false;
	public float 	m_ScaleMin	= 0.5f;
	public float 	m_ScaleMax	= 1.0f;

	public enum AXIS
	{
		X,
		Y,
		Z
	}
	
	protected float	m_fRndValue	= 1.0f;

	void OnEnable()
	{		
		if( m_Rotation )
		{
			switch( m_RatationAxis )
			{
				case AXIS.X:
					transform.localEulerAngles = new Vector3( Random.Range( 0, 360 ), transform.localEulerAngles.y, transform.localEulerAngles.z ); 
					break;
				
				case AXIS.Y:
					transform.localEulerAngles = new Vector3( transform.localEulerAngles.x, Random.Range( 0, 360 ), transform.localEulerAngles.z ); 
						break;
				
				case AXIS.Z:
					transform.localEulerAngles = new Vector3( transform.localEulerAngles.x, transform.localEulerAngles.y, Random.Range( 0, 360 ) ); 
						break;			
			}
		}
		
		if( m_Scale )
		{
			m_fRndValue = m_ScaleMax - m_ScaleMin;
			// Random.value lies in 0 to 1. With min 0.5, max 1.0 and a roll of 0.4, the scale is
			// 0.5 + 0.4 × 0.5 = 0.7. If min is above max, the result still falls between the two.
			m_fRndValue = m_ScaleMin + Random.value * m_fRndValue;
			
			transform.localScale = new Vector3( m_fRndValue, m_fRndValue, m_fRndValue );		
		}
		Debug.Log( "NcRandomSpawn: " + name + " turned " + transform.localEulerAngles + ", scale " + transform.localScale.x );
	}
	
	public void UpdateBillboard()  // NGUI 성능 향상을 위해서 Update 나 LateUpdate 는 사용하지 않습니다.
	{
	}
}
