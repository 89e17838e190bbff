using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
	public GameObject m_LinkGameObject;

	/// <summary>
	/// Returns at once when either the parent or the link object is null.
	/// </summary>
	static public void Create( GameObject parentObj, GameObject linkObject )
	{
		if( parentObj == null || linkObject == null )
			return;
	}

	public override void OnUpdateEffectSpeed (float fSpeedRate, bool bRuntime)
	{
	}
}
