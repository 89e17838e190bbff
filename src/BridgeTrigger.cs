/*
 * Plays the parent's crane clip forward when a collider enters this trigger and backward when one
 * leaves, with the crane's sound muted in the two tutorial levels named here. Start must find the
 * parent's Animation first; without one, each trigger event logs an error instead.
 */
using UnityEngine;

using Settings;

public class BridgeTrigger : MonoBehaviour
{
	[HideInInspector]
	public Animation craneAnim;
	
	/// <summary>
	/// The crane is the animation in the trigger's parent.
	/// </summary>
	void Start()
	{
		craneAnim = transform.parent.GetComponent<Animation>();
	}
	
	void OnTriggerEnter(Collider otherCollider)
	{
		if (craneAnim != null)
		{
			// A running clip is never cut off, so entering or leaving mid-motion does nothing.
			if(craneAnim.isPlaying == false)
			{
				craneAnim["Take 001"].speed =  1;
				// Rewinds to the start so every lift plays in full.
				craneAnim["Take 001"].normalizedTime = 0;
				if(GameSettings.Instance.levelSettings.LevelName == "1_Tutorial_02"
				   || GameSettings.Instance.levelSettings.LevelName == "6_Tutorial_03")
				{
					craneAnim.GetComponent<AudioSource>().volume = 0;
				}
				else
				{
					craneAnim.GetComponent<AudioSource>().volume = 0.8f;
				}
				
				craneAnim.Play();
				craneAnim.GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			Debug.LogError("NoCraneFoundToLift");
		}
	}
	
	void OnTriggerExit(Collider otherCollider)
	{
		if (craneAnim != null)
		{
			if(craneAnim.isPlaying == false)
			{
				craneAnim["Take 001"].speed = -1;
				// At speed -1 the clip runs from normalizedTime down to 0. A clip left below 0.4
				// restarts from 0.6, otherwise from the end: 0.3 lowers from 0.6, 0.5 from 1.
				if(craneAnim["Take 001"].normalizedTime < 0.4f)
				{
					craneAnim["Take 001"].normalizedTime = 0.6f;
				}
				else
				{
					craneAnim["Take 001"].normalizedTime = 1;
				}
				
				if(GameSettings.Instance.levelSettings.LevelName == "1_Tutorial_02" || GameSettings.Instance.levelSettings.LevelName == "6_Tutorial_03")
				{
					craneAnim.GetComponent<AudioSource>().volume = 0;
				}
				else
				{
					craneAnim.GetComponent<AudioSource>().volume = 0.8f;
				}
				
				craneAnim.Play();
				craneAnim.GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			Debug.LogError("NoCraneFoundToLift");
		}	
	}
}
