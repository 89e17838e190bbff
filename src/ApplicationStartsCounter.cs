using UnityEngine;

public class ApplicationStartsCounter : MonoBehaviour
{
	private int maxIntervalHours;

	/// <summary>
	/// Static, so the count is shared and can be read without an instance.
	/// </summary>
	public static int StartsCount
	{
		private set;
		get;
	}

	void Start ()
	{
	}

	void OnDestroy ()
	{
	}

	void HandleBackFromBackground ()
	{
	}

	void CheckStartsCount ()
	{
	}
}
