using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
	public GameObject m_LinkGameObject;

	/// <summary>
	/// The link leaves its parent once the effect runs, so it stays where the effect put it.
	/// </summary>
	void Start()
	{
		m_LinkGameObject.transform.parent = null;
		Debug.Log( "NcDetachObject: " + m_LinkGameObject.name + " detached from " + name );
	}

	/// <summary>
	/// Returns at once when either the parent or the link object is null.
	/// </summary>
	static public void Create( GameObject parentObj, GameObject linkObject )
	{
		if( parentObj == null || linkObject == null )
			return;

		NcDetachObject deObj = parentObj.AddComponent<NcDetachObject>();
		deObj.m_LinkGameObject = linkObject;
	}

	public override void OnUpdateEffectSpeed (float fSpeedRate, bool bRuntime)
	{
	}
}
