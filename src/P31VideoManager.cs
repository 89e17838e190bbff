using UnityEngine;

/// <summary>
/// The video recording manager (recorder UI, sharing, metadata): its calls go to the video
/// provider of the platform plugin manager.
/// </summary>
public class P31VideoManager
{
	private static P31VideoManager instance;

	public static P31VideoManager Instance
	{
		get
		{
			if (instance == null)
				instance = new P31VideoManager();
			return instance;
		}
	}

	private IPlatformPluginManager Platform
	{
		get { return Object.FindObjectOfType<PlatformPluginManager>(); }
	}

	public void ShowVideoManager() { Platform.ShowVideoManager(); }
	public void ShowSharing() { Platform.VideoSharingModal(); }
	public void SetMetadata(VideoManagerMetadata metadataKey, string metadataValue) { Platform.SetVideoManagerMetadata(metadataKey, metadataValue); }
	public void SetDisableCoreDevices(bool disabled) { Platform.SetDisableCoreDevicesForVideoRecording(disabled); }
	public void SetLowMemoryDevice(bool state) { Platform.SetLowMemoryDeviceForVideoRecording(state); }
}
