using UnityEngine;

public class GameObjectMovementAnimation : MonoBehaviour, IAnimation
{

    public AnimationParamters animationParameters;

    public bool ignoreTimeScale = true;

    private void Awake()
    {
    }

    /// <summary>
    /// Passes the local position as start but the world position as finish.
    /// </summary>
    public void Play()
    {
        Vector3 finalPosition = transform.position;
        Play(transform.localPosition, finalPosition, animationParameters.time, animationParameters.ease);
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

    /// <summary>
    /// Every overload funnels here with parameter defaults filled from animationParameters.
    /// </summary>
    public void Play(Vector3 start, Vector3 finish, float time, Ease ease, bool localTarget)
    {
    }

    public virtual void Stop()
    {
    }

    /// <summary>
    /// Resets child movement animations recursively, one level per call.
    /// </summary>
    public virtual void Reset()
    {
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
