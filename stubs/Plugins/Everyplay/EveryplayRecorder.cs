// Stand-in for Everyplay's iOS binding, the recorder of the game's screen (outside code that can't
// be had): it starts with a client id (without one it records nothing) and keeps whether it
// records, the last recording with its length and metadata, and the thumbnail file. A start, a stop,
// a thumbnail taken (saved to a file under persistentDataPath) and a thumbnail loaded back from its
// file are answered a frame later through the delegates the adapter set; a replay, the sharing and
// the video manager are the device's screens, the video manager closed by the player a frame later.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class EveryplayBinding
{
	public static Action OnRecordingStarted;
	public static Action OnRecordingStopped;
	public static Action<string> OnThumbnailReadyAtFilePath;
	public static Action<Texture2D> OnThumbnailLoadReady;
	public static Action<string> OnThumbnailLoadFailed;
	public static Action OnVideoManagerClosed;

	static string clientId;
	static bool recording;
	static bool paused;
	static float startTime;
	static float lastLength = -1;
	static readonly Dictionary<string, string> metadata = new Dictionary<string, string>();
	static readonly Dictionary<string, string> lastMetadata = new Dictionary<string, string>();

	public static void Init(string id)
	{
		clientId = id;
		Debug.Log("Everyplay: started with client id " + id);
	}

	public static void SetMetadata(string key, string value)
	{
		metadata[key] = value;
	}

	public static void StartRecording()
	{
		if (string.IsNullOrEmpty(clientId))
		{
			Debug.Log("Everyplay: no client id, no recording");
			return;
		}
		recording = true;
		paused = false;
		startTime = Time.time;
		SdkAnswers.Later(() =>
		{
			Debug.Log("Everyplay: recording started");
			if (OnRecordingStarted != null) OnRecordingStarted();
		});
	}

	public static void StopRecording()
	{
		if (!recording)
		{
			Debug.Log("Everyplay: not recording");
			return;
		}
		recording = false;
		paused = false;
		lastLength = Time.time - startTime;
		lastMetadata.Clear();
		foreach (KeyValuePair<string, string> pair in metadata)
			lastMetadata[pair.Key] = pair.Value;
		SdkAnswers.Later(() =>
		{
			Debug.Log("Everyplay: recording stopped, " + lastLength.ToString("F1") + " s (" + Describe(lastMetadata) + ")");
			if (OnRecordingStopped != null) OnRecordingStopped();
		});
	}

	public static void PauseRecording()
	{
		paused = recording;
		Debug.Log("Everyplay: recording " + (paused ? "paused" : "not running"));
	}

	public static void ResumeRecording()
	{
		Debug.Log("Everyplay: recording " + (paused ? "resumed" : "not paused"));
		paused = false;
	}

	public static void PlayLastRecording()
	{
		if (lastLength < 0)
		{
			Debug.Log("Everyplay: no recording to play");
			return;
		}
		Debug.Log("Everyplay: replay of the last recording played, " + lastLength.ToString("F1") + " s (" + Describe(metadata) + ")");
	}

	public static void ShowSharingModal()
	{
		if (lastLength < 0)
		{
			Debug.Log("Everyplay: no recording to share");
			return;
		}
		Debug.Log("Everyplay: sharing of the last recording shown (" + Describe(metadata) + ")");
	}

	public static void ShowVideoManager()
	{
		Debug.Log("Everyplay: video manager shown");
		SdkAnswers.Later(() =>
		{
			Debug.Log("Everyplay: video manager closed");
			if (OnVideoManagerClosed != null) OnVideoManagerClosed();
		});
	}

	/// <summary>The screen at this moment, a quarter of its size, saved as the thumbnail file.</summary>
	public static void TakeThumbnail()
	{
		int width = Screen.width / 4;
		int height = Screen.height / 4;
		SdkAnswers.Later(() =>
		{
			string path = Path.Combine(Application.persistentDataPath, "everyplay_thumbnail.png");
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(path, width + " " + height);
			Debug.Log("Everyplay: thumbnail " + width + "x" + height + " saved to " + Path.GetFileName(path));
			if (OnThumbnailReadyAtFilePath != null) OnThumbnailReadyAtFilePath(path);
		});
	}

	public static void LoadThumbnailFromFile(string path)
	{
		SdkAnswers.Later(() =>
		{
			if (!File.Exists(path))
			{
				Debug.Log("Everyplay: no thumbnail at " + path);
				if (OnThumbnailLoadFailed != null) OnThumbnailLoadFailed("no file at " + path);
				return;
			}
			string[] size = File.ReadAllText(path).Split(' ');
			Texture2D texture = new Texture2D(int.Parse(size[0]), int.Parse(size[1])) { name = Path.GetFileName(path) };
			Debug.Log("Everyplay: thumbnail loaded from " + Path.GetFileName(path));
			if (OnThumbnailLoadReady != null) OnThumbnailLoadReady(texture);
		});
	}

	static string Describe(Dictionary<string, string> values)
	{
		List<string> parts = new List<string>();
		foreach (KeyValuePair<string, string> pair in values)
			parts.Add(pair.Key + " " + pair.Value);
		return string.Join(", ", parts.ToArray());
	}
}
