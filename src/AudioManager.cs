/*
 * Plays music on the object's own AudioSource, and sound effects either as one-shots or
 * round-robin through the sources pool, with volumes read from saved preferences. Setting Pause
 * only records the new state. On the next frame Update sees pause differ from isPaused and stops
 * or restarts the music. On the frame after that it starts a coroutine that fades the music source
 * between zero and the combined volume. Setting either volume recomputes that combined level at
 * once.
 */
using P31RestKit.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class AudioManager : MonoBehaviour
{

    public bool isPaused = false;
    /// <summary>
    /// Product of soundVolume and musicVolume; music plays at this level, and it is the fade's
    /// start when pausing and its end when unpausing.
    /// </summary>
    private float defaultSoundVolume;

    public float pauseFadeTime = 1.0f;
    /// <summary>
    /// Raised by Update for one frame only, so the fade coroutine starts on the frame after the
    /// music was stopped or started.
    /// </summary>
    private bool isPausing;
    private bool isUnpausing;
    private bool pause;

    private Dictionary<string, AudioClip> resources = new Dictionary<string, AudioClip>();
    private Dictionary<Sound, string> resourcePaths;

    private float soundVolume = 1.0f;
    private float musicVolume = 1.0f;
    private string[] music;

    private AudioSource[] sources;
    /// <summary>
    /// Index in sources of the source the next effect plays on.
    /// </summary>
    private int last;

    private static AudioManager instance;

    public float SoundVolume
    {
        set
        {
            soundVolume = Mathf.Clamp(value, 0, 1);
            // Example: a sound volume of 0.5 and a music volume of 0.8 give a combined level of
            // 0.4.
            UpdateMusicVolume();
        }
    }
    public float MusicVolume
    {
        set { 
            musicVolume = Mathf.Clamp(value, 0, 1);
            UpdateMusicVolume();
        } 
    }
    public bool Pause
    {
        set
        {
            // Only a real change sets pause apart from isPaused, so Update then starts the fade and
            // music change once.
            if (value != isPaused)
            {
                isPaused = value;
                pause = !value;
                // Halts any fade still running from an earlier change, so only the fade Update
                // starts next moves the volume.
                StopAllCoroutines();
            }
        }
    }

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogError("Duplicate AudioManager singleton instance.");
        }

        instance = this;
        InitResources();
    }

    void Start()
    {
        LoadPrefs();
        UpdateMusicVolume();
        StartMusic();

        // When isPaused is already true from the inspector, pause is still false, so the first
        // Update also sees a change and runs the pause path.
        if (isPaused)
        {
            StopMusic();
        }
    }

    void Update()
    {
        if (isPausing)
        {
            StartCoroutine(ChangeAudioSourceVolume(defaultSoundVolume, 0));
            isPausing = false;
        }
        else if(isUnpausing)
        {
            StartCoroutine(ChangeAudioSourceVolume(0, defaultSoundVolume));
            isUnpausing = false;
        }

        // pause follows isPaused here, so this branch runs once for each change.
        if (pause != isPaused)
        {
            pause = isPaused;
            if (isPaused)
            {
                isPausing = true;
                StopMusic();                
            }
            else
            {
                isUnpausing = true;
                StartMusic();
            }
        }
    }

    public void ChangeVolume(PrefNames pref, float value)
    {
        if (pref == PrefNames.SoundVolume)
        {
            SoundVolume = value;
        }
        else if (pref == PrefNames.MusicVolume)
        {
            MusicVolume = value;
        }
        else if (pref == PrefNames.SystemVolume)
        {        
            SoundVolume = value;
            MusicVolume = value;
        }
    }

    private void UpdateMusicVolume()
    {
        defaultSoundVolume = soundVolume * musicVolume;
        if (GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().volume = defaultSoundVolume;
        }
    }

    private void StartMusic()
    {
        if (music!= null && music.Length > 0)
        {
            // The integer Random.Range excludes its upper bound, so any index from 0 to Length - 1
            // can come up.
            PlayMusic(music[UnityEngine.Random.Range(0, music.Length)]);
        }
    }

    private void LoadPrefs()
    {
        // Stored as a whole percent with a default of 50. Since SystemVolume sets both volumes, 50
        // gives 0.5 * 0.5 = 0.25 for music.
        int systemVolume = PreferenceUtility.GetInt(PrefNames.SystemVolume, 50);
        ChangeVolume(PrefNames.SystemVolume, systemVolume / 100.0f);
    }

    public void PlayOneShot(Sound sound)
    {
        // A Sound with no entry makes the dictionary indexer throw; the null check only skips
        // entries mapped to null.
        string resourceName = resourcePaths[sound];
        if (resourceName != null)
        {
            AudioClip clip = ApplicationManager.Instance.AudioManager.GetAudioClip(resourceName);
            if (clip != null)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
            }
        }
    }

    public void Play(AudioSource source)
    {
        if (source != null)
        {
            if (source.clip == null)
            {
                // A source with no clip is given the default effect clip, and the clip then plays
                // on the pool rather than on the given source.
                source.clip = GetAudioClip(resourcePaths[Sound.SoundEffectDefault]);
            }

            Play(source.clip);
        }
    }

    public void Play(AudioClip clip)
    {
        if (clip != null)
        {
            // If the source in turn is still playing, its clip is replaced and restarted.
            AudioSource source = sources[last];
            source.clip = clip;

            source.Play();

            ChangeSourceIndex();
        }
    }

    private void ChangeSourceIndex()
    {
        last++;
        // Example: with 3 sources, last runs 0, 1, 2, 0.
        last = (last < sources.Length) ? last : 0;
    }

    public void Play(Sound sound)
    {
        string resourcePath = resourcePaths[sound];

        if (resourcePath != null)
        {
            Play(resourcePath);
        }
    }

    private void Play(string resourcePath)
    {
        AudioClip clip = GetAudioClip(resourcePath);
        if (clip != null)
        {
            Play(clip);
        }
    }

    private void PlayMusic(string path)
    {
        AudioClip clip = GetAudioClip(path);
        if (clip != null)
        {
            if (GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Stop();
            }

            GetComponent<AudioSource>().clip = clip;
            GetComponent<AudioSource>().Play();
        }
    }

    private void StopMusic()
    {
        GetComponent<AudioSource>().Stop();
    }

    IEnumerator ChangeAudioSourceVolume(float startVolume, float endVolume)
    {
        GetComponent<AudioSource>().volume = startVolume;
        while (GetComponent<AudioSource>().volume != endVolume)
        {
            // Each step is the whole range times this frame's share of pauseFadeTime, so the fade
            // lasts about pauseFadeTime seconds at any frame rate. MoveTowards lands exactly on
            // endVolume, which ends the loop. Example: fading 0.4 to 0 over 1 s at 0.02 s per
            // frame moves 0.008 each frame.
            GetComponent<AudioSource>().volume = Mathf.MoveTowards(GetComponent<AudioSource>().volume, endVolume, Mathf.Abs(endVolume - startVolume) * Time.deltaTime / pauseFadeTime);
            yield return null;
        }
    }

    void LoadAudioResource(string resourcePath)
    {
        // Clips come from an Audio folder under Resources and are cached under the path without
        // that prefix. A missing clip only logs a warning, and loading the same path twice makes
        // Add throw.
        string path = string.Format("Audio/{0}", resourcePath);
        AudioClip clip = Resources.Load<AudioClip>(path);

        if (clip == null)
        {
            Debug.LogWarning(string.Format("Could not locate audio file at path: {0}", path));
            return;
        }

        resources.Add(resourcePath, clip);
    }
}
