using UnityEngine;

public class Mine : LevelElement
{
	bool _canApplyForce;
	/// <summary>
	/// These three fields match the tuning parameters that MineManager.Explode accepts.
	/// </summary>
	public float explosionForceMultiplier;
	public float explosionRadius;
	public float upwardsModifier;

	private void OnTriggerEnter (Collider other)
	{
	}

	public override void ResetObjectState ()
	{
	}
}
