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

	/// <summary>
	/// The first vehicle to reach the mine sets it off; after that it is spent until the level is
	/// reset.
	/// </summary>
	private void OnTriggerEnter (Collider other)
	{
		Vehicle vehicle = other.gameObject.GetComponentInSelfOrParents<Vehicle> ();
		if (!_canApplyForce || vehicle == null)
			return;
		_canApplyForce = false;
		MineManager.Instance.Explode (transform.position, vehicle.GetComponent<Rigidbody> (), explosionForceMultiplier, explosionRadius, upwardsModifier);
	}

	public override void ResetObjectState ()
	{
		_canApplyForce = true;
	}
}
