using UnityEngine;

public class ChildRendererMovementHelper : MovementHelper
{
	Bounds rendererBounds;

	protected virtual void CalculateBounds ()
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer> ();
		rendererBounds = renderers[0].bounds;
		foreach (Renderer childRenderer in renderers)
			rendererBounds.Encapsulate (childRenderer.bounds);
	}

	/// <summary>
	/// The box that is set on the ground: around the renderers of the element and its children.
	/// </summary>
	protected override Bounds GetBounds ()
	{
		CalculateBounds ();
		return rendererBounds;
	}
}
