// Stand-in for NGUI's tools (outside code that can't be had): PlaySound plays a clip on the audio
// source of the listener's object (the main camera's where there is no listener), as NGUI does, and
// hands that source back. Plain: the source keeps its state and sounds nothing.
using UnityEngine;

public static class NGUITools
{
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		AudioListener listener = Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;
		GameObject go = listener != null ? listener.gameObject : Camera.main.gameObject;
		AudioSource source = go.GetComponent<AudioSource>();
		if (source == null) source = go.AddComponent<AudioSource>();
		source.pitch = pitch;
		source.volume = volume;
		source.PlayOneShot(clip);
		return source;
	}
}
