/*
 * Counts application starts in stored prefs, adding one at Start and again each time the plugin
 * manager reports a return from the background.
 */
using UnityEngine;

public class ApplicationStartsCounter : MonoBehaviour
{
	private int maxIntervalHours;

	public static int StartsCount
	{
		private set;
		get;
	}

	void Start ()
	{
		CheckStartsCount ();
		PluginManager.BackFromBackgroundEvent += HandleBackFromBackground;
	}

	void OnDestroy ()
	{
		PluginManager.BackFromBackgroundEvent -= HandleBackFromBackground;
	}

	void HandleBackFromBackground ()
	{
		CheckStartsCount ();
	}

	/// <summary>
	/// One more start of the application, kept in the prefs.
	/// </summary>
	void CheckStartsCount ()
	{
		// The static count is the stored value plus one, and it is written back at once.
		StartsCount = Storage.GetInt (PrefNamesInt.RunsCount) + 1;
		Storage.SetInt (PrefNamesInt.RunsCount.ToString (), StartsCount);
		Debug.Log ("ApplicationStartsCounter: start " + StartsCount);
	}
}
