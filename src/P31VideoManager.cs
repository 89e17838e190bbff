using UnityEngine;

/// <summary>
/// The video recording manager (recorder UI, sharing, metadata). Its calls belong to the video
/// job and do nothing yet.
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

	public void ShowVideoManager() { }
	public void ShowSharing() { }
	public void SetMetadata(VideoManagerMetadata metadataKey, string metadataValue) { }
	public void SetDisableCoreDevices(bool disabled) { }
	public void SetLowMemoryDevice(bool state) { }
}
