/*
 * Wraps the native Everyplay binding to record gameplay video, take and load thumbnails, and open
 * its video manager, playback and sharing screens. Initialize must run first, since it hands the
 * binding this object's private handlers, which turn native callbacks into the public events. A
 * thumbnail takes two steps: TakeThumbnail leads to OnThumbnailReadyAtFilePath, which raises the
 * path event and then asks the binding to load that file. That load ends in the success or error
 * event. Each method that opens a native screen raises FalseBackFromBackgroundEvent just before
 * opening it.
 */
using UnityEngine;

public class IOSEveryplayProvider : MonoBehaviour
{
	public event AdActionString ThumbnailReadyAtFilePathEvent;

	public event AdAction ThumbnailLoadErrorEvent;

	public event AdAction<Texture2D> ThumbnailLoadSuccessEvent;

	public event AdAction StartRecordingVideoEvent;

	public event AdAction StopRecordingVideoEvent;

	public event AdActionInt UploadVideoDidStartEvent;

	public event AdAction<int, float> UploadVideoDidProgressEvent;

	public event AdActionInt UploadVideoDidCompleteEvent;

	public event AdAction VideoManagerWasClosedEvent;

	public event AdAction FalseBackFromBackgroundEvent;

	private void OnFalseBackFromBackground()
	{
		if (FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}

	private void OnThumbnailReadyAtFilePath(string filePath)
	{
		if (ThumbnailReadyAtFilePathEvent != null)
			ThumbnailReadyAtFilePathEvent(filePath);
		// The saved thumbnail is loaded back, so a taken thumbnail ends in its texture.
		LoadThumbnailFromFile(filePath);
	}

	/// <summary>
	/// Only the fact of failure is passed on; the error text is dropped.
	/// </summary>
	private void OnThumbnailLoadError(string error)
	{
		if (ThumbnailLoadErrorEvent != null)
			ThumbnailLoadErrorEvent();
	}

	private void OnThumbnailLoadSuccess(Texture2D tex)
	{
		if (ThumbnailLoadSuccessEvent != null)
			ThumbnailLoadSuccessEvent(tex);
	}

	private void OnStopRecordingVideo()
	{
		if (StopRecordingVideoEvent != null)
			StopRecordingVideoEvent();
	}

	private void OnStartRecordingVideo()
	{
		if (StartRecordingVideoEvent != null)
			StartRecordingVideoEvent();
	}

	private void OnUploadVideoDidStart(int videoId)
	{
		if (UploadVideoDidStartEvent != null)
			UploadVideoDidStartEvent(videoId);
	}

	private void OnUploadVideoDidProgress(int videoId, float progress)
	{
		if (UploadVideoDidProgressEvent != null)
			UploadVideoDidProgressEvent(videoId, progress);
	}

	private void OnUploadVideoDidComplete(int videoId)
	{
		if (UploadVideoDidCompleteEvent != null)
			UploadVideoDidCompleteEvent(videoId);
	}

	private void OnVideoManagerWasClosed()
	{
		if (VideoManagerWasClosedEvent != null)
			VideoManagerWasClosedEvent();
	}

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	public void Initialize(string[] ids)
	{
		// ids[0] is the provider's name and is skipped, and name/value pairs follow. A name
		// matching "clientid" in any case sets the id, and the last match wins. For {"everyplay",
		// "ClientId", "abc"}, i=1 and 2<3, so clientId becomes "abc". A lone trailing name is
		// ignored, and with no match the id stays empty.
		string clientId = "";
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i].ToLower().Equals("clientid"))
				clientId = ids[i + 1];
		}
		// The handlers are assigned, not added, so a later Initialize replaces them; they are set
		// before Init so they are in place when the binding starts.
		EveryplayBinding.OnRecordingStarted = OnStartRecordingVideo;
		EveryplayBinding.OnRecordingStopped = OnStopRecordingVideo;
		EveryplayBinding.OnThumbnailReadyAtFilePath = OnThumbnailReadyAtFilePath;
		EveryplayBinding.OnThumbnailLoadReady = OnThumbnailLoadSuccess;
		EveryplayBinding.OnThumbnailLoadFailed = OnThumbnailLoadError;
		EveryplayBinding.OnVideoManagerClosed = OnVideoManagerWasClosed;
		EveryplayBinding.Init(clientId);
	}

	public void ShowVideoManager()
	{
		OnFalseBackFromBackground();
		EveryplayBinding.ShowVideoManager();
	}

	public void StartRecordingVideo()
	{
		EveryplayBinding.StartRecording();
	}

	public void StopRecordingVideo()
	{
		EveryplayBinding.StopRecording();
	}

	public void PauseRecordingVideo()
	{
		EveryplayBinding.PauseRecording();
	}

	public void ResumeRecordingVideo()
	{
		EveryplayBinding.ResumeRecording();
	}

	public void PlayLastRecordingVideo()
	{
		OnFalseBackFromBackground();
		EveryplayBinding.PlayLastRecording();
	}

	public void TakeThumbnail()
	{
		EveryplayBinding.TakeThumbnail();
	}

	/// <summary>
	/// OnThumbnailReadyAtFilePath also calls this; a direct call ends in the same load success or
	/// error events.
	/// </summary>
	public void LoadThumbnailFromFile(string filePath)
	{
		EveryplayBinding.LoadThumbnailFromFile(filePath);
	}

	public void VideoSharingModal()
	{
		OnFalseBackFromBackground();
		EveryplayBinding.ShowSharingModal();
	}

	public void SetVideoManagerMetadata(VideoManagerMetadata metadataKey, string metadataValue)
	{
		// The metadata key sent is the enum member's name.
		EveryplayBinding.SetMetadata(metadataKey.ToString(), metadataValue);
	}

	public void SetDisableCoreDevicesForVideoRecording(bool disabled)
	{
	}

	public void SetLowMemoryDeviceForVideoRecording(bool state)
	{
	}
}
