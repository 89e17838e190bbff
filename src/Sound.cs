using UnityEngine;

public enum Sound
{
    MusicDefault,
    SoundEffectDefault,
    Walk,
    OpenAppStore,
    Save,
    Error,
    Hover,
    Accept,
    Deny,
    Success,
    Press
};

/// <summary>
/// Plays its chosen sound through the shared audio manager as a one-shot.
/// </summary>
public class ObjectSound : MonoBehaviour
{
    public Sound sound;

    public virtual void Play()
    {
        ApplicationManager.Instance.AudioManager.PlayOneShot(sound);
    }
}
