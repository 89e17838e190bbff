using UnityEngine;

public class AnimatedObstacle : Obstacle
{
	public string animationForward;
	public string animationBackward;

	private Animation animation;

	protected override void Awake ()
	{
		base.Awake ();
		animation = GetComponent<Animation> ();
	}

	/// <summary>
	/// A hit from in front plays the forward animation, one from behind the backward one.
	/// </summary>
	public override void ReactToCollision (Collision collision)
	{
		base.ReactToCollision (collision);
		// The collision is the vehicle's, whose transform is this obstacle: the side is the vehicle's.
		Vector3 fromObstacle = GameManager.Instance.Vehicle.transform.position - transform.position;
		animation.Play (Vector3.Dot (fromObstacle, transform.forward) >= 0 ? animationForward : animationBackward);
	}
}
