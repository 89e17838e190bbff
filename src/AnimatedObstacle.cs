using UnityEngine;

public class AnimatedObstacle : Obstacle
{
	public string animationForward;
	public string animationBackward;

	private Animation animation;

	/// <summary>
	/// Overrides the inherited Awake; the base version runs only if this method calls base.Awake.
	/// </summary>
	protected override void Awake ()
	{
	}

	public override void ReactToCollision (Collision collision)
	{
	}
}
