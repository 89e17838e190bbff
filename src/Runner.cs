/// <summary>
/// Event hub of the ad framework that lives across scene loads.
/// </summary>
public class Runner
{
	private static Runner instance;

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
	/// Subscribes the hub anew after a scene load. The hub has no subscriptions of its own yet.
	/// </summary>
	public void ReinitEvents()
	{
	}
}
