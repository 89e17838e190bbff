// Stand-in for FX Maker's effect base class (outside code that can't be had): the speed rate, the
// start delay and the action switch an effect script reads, and the two hooks FX Maker calls when
// the effect's speed or its tool data change. Plain: it keeps the values and calls nothing.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	/// <summary>The effect's speed: 1 plays it as made, 2 twice as fast.</summary>
	public float m_fSpeedRate = 1;
	/// <summary>Seconds before the script acts.</summary>
	public float m_fStartDelayTime = 0;
	/// <summary>Whether the script's action is switched on.</summary>
	public bool m_bActionSwitch = false;

	public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
	}

	public virtual void OnUpdateToolData()
	{
	}
}
