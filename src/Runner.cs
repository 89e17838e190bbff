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
	/// Subscribes the hub anew after a scene load. The hub has no subscriptions of its own yet.
	/// </summary>
	public void ReinitEvents()
	{
	}
}
