/*
 * Keeps the attached particle system from emitting until Play is called. Play then turns emission
 * on for the system's start lifetime plus start delay, timed against the time since the level
 * loaded, and turns it off again. Start must run before Play, because Start is where the particle
 * system is looked up.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))] 
public class ParticleSystemWrapper : MonoBehaviour, IAnimation {
    private ParticleSystem particleSystem;

    void Start () {
        particleSystem = GetComponent<ParticleSystem>();
        particleSystem.enableEmission = false;
        Debug.Log("ParticleSystemWrapper: " + name + " emission off");
    }

    public void Play()
    {
        particleSystem.enableEmission = true;
        Debug.Log("ParticleSystemWrapper: " + name + " emits for " + (particleSystem.startLifetime + particleSystem.startDelay) + " s");
        // A second Play during a burst starts another timer, and the earlier timer turns emission
        // off first.
        StartCoroutine(Stop(particleSystem.startLifetime + particleSystem.startDelay));
    }

    private IEnumerator Stop(float time)
    {
        float t = Time.timeSinceLevelLoad;
        while (Time.timeSinceLevelLoad <= t + time)
        {                                                          
            yield return null;
        }

        particleSystem.enableEmission = false;
        Debug.Log("ParticleSystemWrapper: " + name + " emission off");
    }
}
