using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineManager : MonoBehaviour
{
	private NcEffectsController explosionParticle;
	public GameObject prefab;
	public bool addForce;
	Queue<NcEffectsController> kolejka;
	private static MineManager _instance = null;

	/// <summary>
	/// Each construction overwrites _instance, so the most recently constructed MineManager is the
	/// one held.
	/// </summary>
	public MineManager ()
	{
		_instance = this;
	}

	void Start ()
	{
	}

	private void AddMoreObjects ()
	{
	}

	private void ResetSettings (NcEffectsController obj)
	{
	}

	public void Explode (Vector3 explosionPosition, Rigidbody target, float explosionForceMultiplier, float explosionRadius, float upwardsModifier)
	{
	}
}
