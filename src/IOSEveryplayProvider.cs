using UnityEngine;

/// <summary>
/// Wraps Everyplay recording, thumbnails, uploads and the video manager. It implements no ad
/// interface, so callers reach it through this concrete type.
/// </summary>
public class IOSEveryplayProvider : MonoBehaviour
{
	public event AdActionString ThumbnailReadyAtFilePathEvent;

	public event AdAction ThumbnailLoadErrorEvent;

	/// <summary>
	/// Generic form of AdAction that hands subscribers the loaded Texture2D itself rather than a
	/// file path.
	/// </summary>
	public event AdAction<Texture2D> ThumbnailLoadSuccessEvent;

	public event AdAction StartRecordingVideoEvent;

	public event AdAction StopRecordingVideoEvent;

	public event AdActionInt UploadVideoDidStartEvent;

	/// <summary>
	/// Reports the progress of an upload, keyed by the video id so that several uploads can be told
	/// apart.
	/// </summary>
	public event AdAction<int, float> UploadVideoDidProgressEvent;

	public event AdActionInt UploadVideoDidCompleteEvent;

	public event AdAction VideoManagerWasClosedEvent;

	public event AdAction FalseBackFromBackgroundEvent;

	private void OnFalseBackFromBackground()
	{
	}

	private void OnThumbnailReadyAtFilePath(string filePath)
	{
	}

	/// <summary>
	/// The error text is taken as an argument, but ThumbnailLoadErrorEvent is an AdAction, so
	/// subscribers receive no message.
	/// </summary>
	private void OnThumbnailLoadError(string error)
	{
	}

	private void OnThumbnailLoadSuccess(Texture2D tex)
	{
	}

	private void OnStopRecordingVideo()
	{
	}

	private void OnStartRecordingVideo()
	{
	}

	private void OnUploadVideoDidStart(int videoId)
	{
	}

	private void OnUploadVideoDidProgress(int videoId, float progress)
	{
	}

	private void OnUploadVideoDidComplete(int videoId)
	{
	}

	private void OnVideoManagerWasClosed()
	{
	}

	public void Initialize(Transform parent, string[] ids)
	{
	}

	public void Initialize(string[] ids)
	{
	}

	public void ShowVideoManager()
	{
	}

	public void StartRecordingVideo()
	{
	}

	public void StopRecordingVideo()
	{
	}

	public void PauseRecordingVideo()
	{
	}

	public void ResumeRecordingVideo()
	{
	}

	public void PlayLastRecordingVideo()
	{
	}

	public void TakeThumbnail()
	{
	}

	public void LoadThumbnailFromFile(string filePath)
	{
	}

	public void VideoSharingModal()
	{
	}

	/// <summary>
	/// Metadata is set per key from the VideoManagerMetadata enum, one string value for each call.
	/// </summary>
	public void SetVideoManagerMetadata(VideoManagerMetadata metadataKey, string metadataValue)
	{
	}

	public void SetDisableCoreDevicesForVideoRecording(bool disabled)
	{
	}

	public void SetLowMemoryDeviceForVideoRecording(bool state)
	{
	}
}
