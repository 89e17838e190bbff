/*
 * Forwards replay video actions to the plugin. Once the instance is initialized, recording follows
 * the runner's game start and finish. Playing, sharing, starting and stopping first attach the
 * level number, level name and score as metadata. TakeThumbnail subscribes to the plugin's
 * thumbnail events for a single answer and relays it as ThumbnailLoaded or ThumbnailError.
 */
using UnityEngine;
using System;


public partial class VideoReplayManager{
    private static VideoReplayManager instance;

    /// <summary>
    /// Every construction adds OnInstanceInitialized to the plugin-ready event.
    /// </summary>
    public VideoReplayManager(){
        PluginManager.PluginManagerIsReadyEvent += OnInstanceInitialized;
    }

    public event Action<Texture2D> ThumbnailLoaded;
    public event Action ThumbnailError;

	/// <summary>
	/// Hooks recording to game start and finish right away if the instance reports initialized;
	/// otherwise this waits for its InstanceInitialized event.
	/// </summary>
	public void Init()
	{
		if (VideoReplayManager.Instance.IsInitialized)
		{
			HandleInstanceInit();
		}
		else
        {
            VideoReplayManager.Instance.InstanceInitialized += HandleInstanceInit;
        }
	}
    
    void HandleInstanceInit()
    {
        // Removing a handler that was never added does nothing, so this is harmless when Init
        // called it directly.
        VideoReplayManager.Instance.InstanceInitialized -= HandleInstanceInit;
        
		Runner.InstanceGameStarted += HandleGameStarted;
		Runner.InstanceGameFinished += HandleGameFinished;
    }

	private void HandleMenuManagerInstanceMenuClosed(Menu menu){

	}
	
	private void HandleMenuManagerInstanceMenuOpen(Menu menu){

    }
	
	void HandleGameStarted()
	{
		StartRecording();
	}

	void HandleGameFinished()
	{
		StopRecording();
	}

    public void OpenMenu(){
		Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Open video manager via plugin"));
		PluginManager.ShowVideoManager();
	}

	public void PlayLastVideo(){
		Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Play last video via plugin"));

		SetMetadata();
		PluginManager.PlayLastRecordingVideo();
    }

    private void SetMetadata()
    {
        GameManager game = GameManager.Instance;
        // The level number is one-based: a LevelIndex of 0 is sent as "1".
        PluginManager.SetVideoMetadata(VideoManagerMetadata.level, (game.LevelIndex + 1).ToString());
        PluginManager.SetVideoMetadata(VideoManagerMetadata.level_name, game.CurrentLevelSettings.levelName);
        PluginManager.SetVideoMetadata(VideoManagerMetadata.score, game.Score.finalScore.ToString());
    }

    public void StartRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Start recording via plugin"));
        
        // Metadata is set before recording starts, so the recording carries the current level;
        // stopping sets it again with the score at that moment.
        SetMetadata();
        PluginManager.StartRecordingVideo();
    }

    public void StopRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Stop recording via plugin"));

        SetMetadata();
        PluginManager.StopRecordingVideo();
    }

    /// <summary>
    /// Pause and resume send no metadata.
    /// </summary>
    public void PauseRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Pause recording via plugin"));

        PluginManager.PauseRecordingVideo();
    }

    public void ResumeRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Resume recording via plugin"));

        PluginManager.ResumeRecordingVideo();
    }

    public void ShareLastVideo(){
		Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Share last video via plugin"));

		SetMetadata();
		PluginManager.VideoSharingModal();
	}
    
	public void TakeThumbnail()
	{
        Notifications.Publish(StringNameSpace.debug_log + " Take thumbnail called");
		// The success and error handlers each remove all three subscriptions, so one answer ends
		// the request.
		PluginManager.ThumbnailLoadSuccessEvent += HandleThumbnailLoadSuccessEvent;
		PluginManager.ThumbnailLoadErrorEvent += HandleThumbnailLoadErrorEvent;
		PluginManager.ThumbnailReadyAtFilePathEvent += HandleThumbnailReadyAtFilePathEvent;	//Not used
        PluginManager.TakeThumbnail();
    }

    void HandleThumbnailLoadSuccessEvent(Texture2D texture)
    {
        PluginManager.ThumbnailLoadSuccessEvent -= HandleThumbnailLoadSuccessEvent;
        PluginManager.ThumbnailLoadErrorEvent -= HandleThumbnailLoadErrorEvent;
        PluginManager.ThumbnailReadyAtFilePathEvent -= HandleThumbnailReadyAtFilePathEvent;
        OnThumbnailLoaded(texture);
    }

    void HandleThumbnailLoadErrorEvent()
    {
        PluginManager.ThumbnailLoadSuccessEvent -= HandleThumbnailLoadSuccessEvent;
        PluginManager.ThumbnailLoadErrorEvent -= HandleThumbnailLoadErrorEvent;
        PluginManager.ThumbnailReadyAtFilePathEvent -= HandleThumbnailReadyAtFilePathEvent;
        OnThumbnailError();
    }

    void HandleThumbnailReadyAtFilePathEvent(string filePath)
    {
        //Not used
    }
    
    void OnThumbnailLoaded(Texture2D texture)
    {
        if (ThumbnailLoaded != null)
        {
            ThumbnailLoaded(texture);
        }
    }

    void OnThumbnailError()
    {
        if (ThumbnailError != null)
        {
            ThumbnailError();
        }
    }
}
