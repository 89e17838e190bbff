/// <summary>
/// Event hub of the ad framework that lives across scene loads.
/// </summary>
public class Runner
{
	private static Runner instance;

	// The ad framework's answers, for the scripts that live across scene loads.
	public static event System.Action InstanceVideoWatchingCaneceled;
	public static event System.Action InstanceFailWhileWathchingVideo;
	public static event System.Action<int> InstanceVideoWatchedWithSuccess;
	public static event System.Action InstanceEndOfAd;
	public static event System.Action InstanceAdFailed;
	public static event System.Action InstanceBackFromBackground;
	// The level's game start and finish, for the scripts that live across scene loads.
	public static event System.Action InstanceGameStarted;
	public static event System.Action InstanceGameFinished;

	public static Runner Instance
	{
		get
		{
			if (instance == null)
				instance = new Runner();
			return instance;
		}
	}

	/// <summary>
	/// True while a level scene, with its game manager, is loaded.
	/// </summary>
	public bool IsGameMode
	{
		get { return GameManager.Instance != null; }
	}

	/// <summary>
	/// Subscribes the hub anew after a scene load to the plugin manager's ad, video and background
	/// answers, once each.
	/// </summary>
	public void ReinitEvents()
	{
		PluginManager.VideoWatchingCaneceledEvent -= HandleVideoWatchingCaneceled;
		PluginManager.VideoWatchingCaneceledEvent += HandleVideoWatchingCaneceled;
		PluginManager.FailWhileWathchingVideoEvent -= HandleFailWhileWathchingVideo;
		PluginManager.FailWhileWathchingVideoEvent += HandleFailWhileWathchingVideo;
		PluginManager.VideoWatchedWithSuccessEvent -= HandleVideoWatchedWithSuccess;
		PluginManager.VideoWatchedWithSuccessEvent += HandleVideoWatchedWithSuccess;
		PluginManager.EndOfAdEvent -= HandleEndOfAd;
		PluginManager.EndOfAdEvent += HandleEndOfAd;
		PluginManager.AdFailEvent -= HandleAdFailed;
		PluginManager.AdFailEvent += HandleAdFailed;
		PluginManager.BackFromBackgroundEvent -= HandleBackFromBackground;
		PluginManager.BackFromBackgroundEvent += HandleBackFromBackground;
	}

	void HandleVideoWatchingCaneceled() { if (InstanceVideoWatchingCaneceled != null) InstanceVideoWatchingCaneceled(); }
	void HandleFailWhileWathchingVideo() { if (InstanceFailWhileWathchingVideo != null) InstanceFailWhileWathchingVideo(); }
	void HandleVideoWatchedWithSuccess(int value) { if (InstanceVideoWatchedWithSuccess != null) InstanceVideoWatchedWithSuccess(value); }
	void HandleEndOfAd() { if (InstanceEndOfAd != null) InstanceEndOfAd(); }
	void HandleAdFailed() { if (InstanceAdFailed != null) InstanceAdFailed(); }
	void HandleBackFromBackground() { if (InstanceBackFromBackground != null) InstanceBackFromBackground(); }
}
