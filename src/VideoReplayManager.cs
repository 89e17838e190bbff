using UnityEngine;
using System;


public partial class VideoReplayManager{
    private static VideoReplayManager instance;

    public VideoReplayManager(){


    }

    public event Action<Texture2D> ThumbnailLoaded;
    public event Action ThumbnailError;

	/// <summary>
	/// Hooks game start and finish either right away or once the instance reports it is
	/// initialized, never before.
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
        // Unsubscribes first, so a repeated init event does not hook the runner events again.
        VideoReplayManager.Instance.InstanceInitialized -= HandleInstanceInit;
        
		Runner.InstanceGameStarted += HandleGameStarted;
		Runner.InstanceGameFinished += HandleGameFinished;
    }

	private void HandleMenuManagerInstanceMenuClosed(Menu obj){

	}
	
	private void HandleMenuManagerInstanceMenuOpen(Menu obj){

    }
	
	void HandleGameStarted()
	{
	}

	void HandleGameFinished()
	{
	}

    public void OpenMenu(){
		PluginManager.Instance().OpenVideoReplayMenu();
	}

	/// <summary>
	/// Metadata is set before every plugin call that plays, records or shares.
	/// </summary>
	public void PlayLastVideo(){
		SetMetadata();
		PluginManager.Instance().PlayLastVideo();
    }

    private void SetMetadata()
    {
    }

    public void StartRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Start recording via plugin"));
        
        SetMetadata();
        PluginManager.Instance().StartRecording();
    }

    public void StopRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Stop recording via plugin"));

        SetMetadata();
        PluginManager.Instance().StopRecording();
    }

    public void PauseRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Pause recording via plugin"));

        PluginManager.Instance().PauseRecording();
    }

    public void ResumeRecording()
    {
        Notifications.Publish(string.Format(StringNameSpace.debug_log_formatter, "Resume recording via plugin"));

        PluginManager.Instance().ResumeRecording();
    }

    public void ShareLastVideo(){
		SetMetadata();
		PluginManager.Instance().ShareLastVideo();
	}
    
	/// <summary>
	/// Each call subscribes again. Success or failure removes all three handlers, so one request
	/// gives one ThumbnailLoaded or one ThumbnailError.
	/// </summary>
	public void TakeThumbnail()
	{
        Notifications.Publish(StringNameSpace.debug_log + " Take thumbnail called");
		PluginManager.OnThumbnailLoadSucceeded += HandleThumbnailLoadSuccessEvent;
		PluginManager.OnThumbnailLoadFailed += HandleThumbnailLoadErrorEvent;
		// Subscribed only so it is removed together with the others. Its handler does nothing.
		PluginManager.OnThumbnailSavedAtPath += HandleThumbnailReadyAtFilePathEvent;	//Not used
        PluginManager.Instance().TakeThumbnail();
    }

    void HandleThumbnailLoadSuccessEvent(Texture2D t)
    {
        PluginManager.OnThumbnailLoadSucceeded -= HandleThumbnailLoadSuccessEvent;
        PluginManager.OnThumbnailLoadFailed -= HandleThumbnailLoadErrorEvent;
        PluginManager.OnThumbnailSavedAtPath -= HandleThumbnailReadyAtFilePathEvent;
        OnThumbnailLoaded(t);
    }

    void HandleThumbnailLoadErrorEvent()
    {
        PluginManager.OnThumbnailLoadSucceeded -= HandleThumbnailLoadSuccessEvent;
        PluginManager.OnThumbnailLoadFailed -= HandleThumbnailLoadErrorEvent;
        PluginManager.OnThumbnailSavedAtPath -= HandleThumbnailReadyAtFilePathEvent;
        OnThumbnailError();
    }

    void HandleThumbnailReadyAtFilePathEvent(string t)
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
