/*
 * Lists the sounds the audio code can play; AudioManager maps each one to a resource path. Also
 * gives any object a component that plays its chosen Sound as a one-shot.
 */
using UnityEngine;

public enum Sound
{
    Default,
    Button,
    Proximity,
    Star1,
    Star2,
    Star3,
    Star4,
    Fail,
    Highscore,
    Unlock,
    EngineStart,
    EngineStop,
    Bong,
    Lowscore,
    MineExplode,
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

public class ObjectSound : MonoBehaviour
{
    public Sound sound;

    public virtual void Play()
    {
        ApplicationManager.Instance.AudioManager.PlayOneShot(sound);
    }
}
