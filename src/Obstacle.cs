/*
 * A level element that passes its collisionPenalty to GameManager's time penalty when hit.
 */
using UnityEngine;

public class Obstacle : LevelElement
{
	public float collisionPenalty;

	public virtual void ReactToCollision (Collision collision)
	{
		GameManager.Instance.ApplyTimePenalty (collisionPenalty);
	}
}
