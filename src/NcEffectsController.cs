/*
 * Switches an effect's curve animations and particle emitters on and off together. Awake finds
 * them once among all children. PlayParticleAnimations records the start time and enables each of
 * them, and ResetAnimations disables them again. MineManager resets an effect before moving it and
 * playing it at a new explosion.
 */
using UnityEngine;

public class NcEffectsController : MonoBehaviour
{
	private bool firstUpdate;
	private float startTime;

	private float[] ncCurveAnimationsTime;
	private float[] emittersControllersTime;

	private NcCurveAnimation[] ncCurveAnimations;
	private NcParticleSystem[] emittersControllers;


	void Awake ()
	{
		// Passing true also finds components on inactive child objects.
		ncCurveAnimations = GetComponentsInChildren<NcCurveAnimation> (true);
		emittersControllers = GetComponentsInChildren<NcParticleSystem> (true);
		// Each time array matches its component array one to one by index.
		ncCurveAnimationsTime = new float[ncCurveAnimations.Length];
		emittersControllersTime = new float[emittersControllers.Length];
	}

	void Update ()
	{
	}

	/// <summary>
	/// Starts the effect's curve animations and emitters from now.
	/// </summary>
	public void PlayParticleAnimations ()
	{
		firstUpdate = true;
		startTime = Time.time;
		foreach (NcCurveAnimation curve in ncCurveAnimations)
			curve.enabled = true;
		foreach (NcParticleSystem emitter in emittersControllers)
			emitter.enabled = true;
		Debug.Log ("NcEffectsController: " + name + " plays " + ncCurveAnimations.Length + " curve animations and " + emittersControllers.Length + " emitters");
	}

	public void ResetAnimations ()
	{
		firstUpdate = false;
		foreach (NcCurveAnimation curve in ncCurveAnimations)
			curve.enabled = false;
		foreach (NcParticleSystem emitter in emittersControllers)
			emitter.enabled = false;
	}
}
