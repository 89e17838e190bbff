using System;

/// <summary>
/// The single instance of the video replay manager and its initialisation: the video calls go
/// through the plugin manager, so the instance is initialized once the plugin manager is ready.
/// </summary>
public partial class VideoReplayManager{

    public static VideoReplayManager Instance
    {
        get
        {
            if (instance == null)
                instance = new VideoReplayManager();
            return instance;
        }
    }

    public event Action InstanceInitialized;

    public bool IsInitialized
    {
        get { return PluginManager.Instance() != null && PluginManager.Instance().IsPluginInited; }
    }

    void OnInstanceInitialized()
    {
        if (InstanceInitialized != null)
        {
            InstanceInitialized();
        }
    }
}
