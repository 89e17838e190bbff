/*
 * A waypoint marker: Position moves it, Size is ignored, Enabled toggles the component and every
 * listed renderer, and Visibility is stored and read back as it was set.
 */
using UnityEngine;

public class ParticleWaypointHeliVisual : WaypointVisual
{
	public Renderer[] renderers;

	private float visibility;

	Bounds startingBounds;

	public string materialColorPorperty;

	void Awake ()
	{
		// At least one renderer must be assigned; the first one's bounds at Awake are kept.
		startingBounds = renderers [0].bounds;


	}

	public override Vector3 Size
	{
		set { }
	}

	public override Vector3 Position
	{
		set { transform.position = value; }
	}

	public override float Visibility
	{
		get { return visibility; }
		set
		{
			visibility = value;
			SetParticleVisibility (value);
		}
	}

	public override bool Enabled
	{
		get { return enabled; }
		set
		{
			enabled = value;
			foreach (Renderer rendererTmp in renderers) {
				rendererTmp.enabled = value;
			}
		}
	}

	void SetParticleVisibility (float visibility)
	{
	}
}
