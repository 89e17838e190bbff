using System;
using System.Collections;
using UnityEngine;

public class LoopingAnimation : MonoBehaviour, IAnimation
{
    
    public AnimationAspects animationAspects;
    
    //Rotatioon animations
    public float rotation;
    public float rotationTime;

    //Scale animations
    public float scaleVariation;
    public float scaleTime;

    public bool playOnStart;

    public bool IsAnimating { get; private set; }

    // Use this for initialization
    private void Start()
    {
        if (playOnStart)
        {
            Play();
        }
    }

    /// <summary>
    /// Angle wraps within a period of 360/rotation, counting down from 360; rotation of zero
    /// divides by zero.
    /// </summary>
    private void Animate()
    {
        float angle = 360 - (360/rotation)*(Time.time + Time.deltaTime)%(360/rotation);
        transform.localRotation = Quaternion.AngleAxis(angle, transform.forward) ;
    }

    /// <summary>
    /// Runs once per frame until Stop clears IsAnimating, then ends on its next check.
    /// </summary>
    IEnumerator co()
    {
        while (IsAnimating)
        {
            Animate();
            yield return null;
        }
    }

    /// <summary>
    /// Each call starts another coroutine, so repeated Play calls run several that all set the same
    /// rotation.
    /// </summary>
    public void Play()
    {
        IsAnimating = true;
        StartCoroutine(co());
    }

    public void Stop()
    {
        IsAnimating = false;
    }

    public void Reset()
    {
    }
}

[System.Serializable]
public class AnimationAspects
{
    public bool animateScale;
    public bool animateRotation;
}
