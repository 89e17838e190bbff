using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The audio manager's clips and sources: every sound is the clip of its own name under
/// Resources/Audio; the music plays on the manager's own source and the effects on the sources
/// of its children.
/// </summary>
public partial class AudioManager
{
    public static AudioManager Instance
    {
        get { return instance; }
    }

    private void InitResources()
    {
        resourcePaths = new Dictionary<Sound, string>();
        foreach (Sound sound in Enum.GetValues(typeof(Sound)))
            resourcePaths[sound] = sound.ToString();
        music = new string[] { resourcePaths[Sound.MusicDefault] };
        sources = GetComponentsInChildren<AudioSource>().Where(source => source.gameObject != gameObject).ToArray();
    }

    public AudioClip GetAudioClip(string resourcePath)
    {
        if (!resources.ContainsKey(resourcePath))
            LoadAudioResource(resourcePath);

        AudioClip clip;
        resources.TryGetValue(resourcePath, out clip);
        return clip;
    }

    /// <summary>
    /// The Sound and Music switches set their volume: valueOn when on, zero when off.
    /// </summary>
    public void SetVolume(string name, float value)
    {
        if (name == PrefNames.Sound.ToString())
            SoundVolume = value;
        else if (name == PrefNames.Music.ToString())
            MusicVolume = value;
        Debug.Log("AudioManager: " + name + " " + value + ", music volume " + GetComponent<AudioSource>().volume);
    }
}
