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

	public static MineManager Instance
	{
		get { return _instance; }
	}

	void Start ()
	{
		kolejka = new Queue<NcEffectsController> ();
		AddMoreObjects ();
	}

	/// <summary>
	/// One more explosion effect, off until a mine needs it.
	/// </summary>
	private void AddMoreObjects ()
	{
		GameObject effect = (GameObject)Instantiate (prefab);
		effect.SetActive (false);
		kolejka.Enqueue (effect.GetComponent<NcEffectsController> ());
	}

	private void ResetSettings (NcEffectsController effect)
	{
		effect.ResetAnimations ();
		effect.gameObject.SetActive (false);
	}

	/// <summary>
	/// The oldest effect plays at the mine and goes to the back of the queue; the target is pushed
	/// away when forces are on.
	/// </summary>
	public void Explode (Vector3 explosionPosition, Rigidbody target, float explosionForceMultiplier, float explosionRadius, float upwardsModifier)
	{
		explosionParticle = kolejka.Dequeue ();
		ResetSettings (explosionParticle);
		explosionParticle.transform.position = explosionPosition;
		explosionParticle.gameObject.SetActive (true);
		explosionParticle.PlayParticleAnimations ();
		kolejka.Enqueue (explosionParticle);
		if (addForce && target != null)
			target.AddExplosionForce (explosionForceMultiplier, explosionPosition, explosionRadius, upwardsModifier);
		Debug.Log ("MineManager: explosion at " + explosionPosition);
	}
}
