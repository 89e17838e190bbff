using UnityEngine;

public class ChildRendererMovementHelper : MovementHelper
{
	Bounds rendererBounds;

	/// <summary>
	/// Virtual, so subclasses can replace how the bounds are calculated.
	/// </summary>
	protected virtual void CalculateBounds ()
	{
	}
}
