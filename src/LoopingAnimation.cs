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

    // The rotation and scale the animation starts from, which Reset puts back.
    private Quaternion startRotation;
    private Vector3 startScale;

    // Use this for initialization
    private void Start()
    {
        startRotation = transform.localRotation;
        startScale = transform.localScale;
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
        if (animationAspects.animateRotation)
        {
            float angle = 360 - (360/rotation)*(Time.time + Time.deltaTime)%(360/rotation);
            transform.localRotation = Quaternion.AngleAxis(angle, transform.forward) ;
        }
        if (animationAspects.animateScale)
        {
            // Swings by scaleVariation around the start scale, once every scaleTime seconds: a
            // variation of 0.1 goes from 0.9 to 1.1 times the start scale and back.
            float scale = 1 + scaleVariation * Mathf.Sin(2 * Mathf.PI * (Time.time + Time.deltaTime) / scaleTime);
            transform.localScale = startScale * scale;
        }
    }

    /// <summary>
    /// Runs once per frame until Stop clears IsAnimating, then ends on its next check.
    /// </summary>
    IEnumerator AnimateWhilePlaying()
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
        StartCoroutine(AnimateWhilePlaying());
        Debug.Log("LoopingAnimation: " + name + " plays");
    }

    public void Stop()
    {
        IsAnimating = false;
        Debug.Log("LoopingAnimation: " + name + " stops");
    }

    /// <summary>
    /// Puts back the rotation and scale the animation started from.
    /// </summary>
    public void Reset()
    {
        transform.localRotation = startRotation;
        transform.localScale = startScale;
    }
}

[System.Serializable]
public class AnimationAspects
{
    public bool animateScale;
    public bool animateRotation;
}
