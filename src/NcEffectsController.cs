using UnityEngine;

public class NcEffectsController : MonoBehaviour
{
	private bool firstUpdate;
	private float startTime;

	private float[] ncCurveAnimationsTime;
	private float[] emittersControllersTime;

	private NcCurveAnimation[] ncCurveAnimations;
	private NcParticleSystem[] emittersControllers;


	/// <summary>
	/// Awake runs once before any Update, so anything set here is ready for the first frame.
	/// </summary>
	void Awake ()
	{
	}

	void Update ()
	{
	}

	public void PlayParticleAnimations ()
	{
	}

	public void ResetAnimations ()
	{
	}
}
