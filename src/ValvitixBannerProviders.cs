using UnityEngine;

/// <summary>
/// The ad networks the Valvitix banner hands its ads to, the one chosen as master, and the chosen
/// network's settings, kept in the player prefs.
/// </summary>
public partial class ValvitixBanner
{
	public enum AdProvider
	{
		ValvitixOny,
		AdMob,
		Chartboost,
		Amazon
	}

	public class CustomProviders
	{
		public AdProvider adProvider;
		public bool autoResize;
		public bool debugMode;
	}

	/// <summary>
	/// Saves the custom providers' settings, which customProviders reads back on the next run.
	/// </summary>
	public class PreferencesFile
	{
		public void Save()
		{
			PlayerPrefs.SetInt("ValvitixBanner.adProvider", (int)customProviders.adProvider);
			PlayerPrefs.SetInt("ValvitixBanner.autoResize", customProviders.autoResize ? 1 : 0);
			PlayerPrefs.SetInt("ValvitixBanner.debugMode", customProviders.debugMode ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	public static ValvitixAdsProvider adMobProvider;
	public static ValvitixAdsProvider chartboostProvider;
	public static ValvitixAdsProvider amazonAdsProvider;
	public static ValvitixAdsProvider masterProvider;

	public static readonly PreferencesFile preferencesFile = new PreferencesFile();

	static CustomProviders savedProviders;

	/// <summary>
	/// Read from the preferences the first time it is asked for.
	/// </summary>
	public static CustomProviders customProviders
	{
		get
		{
			if (savedProviders == null)
				savedProviders = new CustomProviders
				{
					adProvider = (AdProvider)PlayerPrefs.GetInt("ValvitixBanner.adProvider"),
					autoResize = PlayerPrefs.GetInt("ValvitixBanner.autoResize") == 1,
					debugMode = PlayerPrefs.GetInt("ValvitixBanner.debugMode") == 1
				};
			return savedProviders;
		}
	}
}
