/*
 * Moves an object's local position from a start to a finish in a coroutine, shaped by an ease over
 * a set time. Every Play overload leads into the five-argument one, which stops any running move
 * first, so only one move runs at a time. The inspector parameters supply time and ease when they
 * aren't passed. The finish is taken as world space unless localTarget is set.
 */
using System.Collections;
using UnityEngine;

public class GameObjectMovementAnimation : MonoBehaviour, IAnimation
{

    public AnimationParamters animationParameters;

    public bool ignoreTimeScale = true;

    private IEnumerator movement;

    private void Awake()
    {
    }

    public void Play()
    {
        Play(transform.localPosition, transform.position, animationParameters.time, animationParameters.ease);
    }

    public void Play(Vector3 start, Vector3 finish)
    {
        Play(start, finish, animationParameters.time, animationParameters.ease);
    }

    public void Play(Vector3 start, Vector3 finish, float time)
    {
        Play(start, finish, time, animationParameters.ease);
    }

    public void Play(Vector3 start, Vector3 finish, float time, Ease ease)
    {
        Play(start, finish, time, ease, false);
    }

    public void Play(Vector3 start, Vector3 finish, float time, Ease ease, bool localTarget)
    {
        Stop();
        movement = Move(start, finish, time, ease, localTarget);
        StartCoroutine(movement);
    }

    public virtual void Stop()
    {
        if (movement != null)
            StopCoroutine(movement);
        movement = null;
    }

    /// <summary>
    /// Moves the local position from start to finish over time, along the curve of the ease: In
    /// eases speed up (square), Out eases slow down (square root), the others do both.
    /// </summary>
    private IEnumerator Move(Vector3 start, Vector3 finish, float time, Ease ease, bool localTarget)
    {
        // A world-space finish is turned into the parent's space because the loop writes
        // localPosition; with no parent, world and local coordinates are the same.
        Vector3 localFinish = localTarget || transform.parent == null ? finish : transform.parent.InverseTransformPoint(finish);
        IInterpolation interpolation = MathEx.interpolationMethods[0];
        if (ease != Ease.Linear)
        {
            // Eases past Linear are grouped in fours: remainder 1 picks method 3, remainder 2
            // picks method 2, and remainders 0 and 3 pick method 1.
            switch ((int)ease % 4)
            {
                case 1: interpolation = MathEx.interpolationMethods[3]; break;
                case 2: interpolation = MathEx.interpolationMethods[2]; break;
                default: interpolation = MathEx.interpolationMethods[1]; break;
            }
        }

        float elapsed = 0;
        // A time of zero or less skips the loop and jumps straight to the finish.
        while (elapsed < time)
        {
            transform.localPosition = Vector3.Lerp(start, localFinish, interpolation.Calculate(elapsed / time));
            yield return null;
            // Elapsed grows only after the yield, so the first frame draws the start position;
            // unscaled time keeps the move running while timeScale is 0.
            elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        }
        transform.localPosition = localFinish;
        // Cleared so a Stop after a finished move has nothing to stop.
        movement = null;
    }

    public virtual void Reset()
    {
        // Reset only passes down to child movement animations; the base class changes nothing of
        // its own.
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObjectMovementAnimation movment = transform.GetChild(i).GetComponent<GameObjectMovementAnimation>();
            if (movment != null)
            {
                movment.Reset();
            }
        }
    }

    [System.Serializable]
    public class AnimationParamters
    {
        public Ease ease;
        public float time;
    }
}
