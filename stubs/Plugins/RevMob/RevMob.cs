// Stand-in for the RevMob ad SDK (an ad service, not rebuilt): the component type the banner
// script holds in a field, and the session, full-screen ad and banner the RevMob providers call.
// It keeps the app id, whether the full-screen ad is loading, loaded or on screen and whether the
// banner shows, and answers the ad's listener a frame later: an ad loads for a non-empty app id
// and fails for an empty one; the player closes a shown full-screen ad, unless the app has hidden
// it first. The iOS session's settings (device type, status bar, advertising switch) are kept and
// logged only.
using UnityEngine;

/// <summary>What the SDK tells about its ads; the ad type comes as "REVMOB_FULLSCREEN" or "REVMOB_BANNER".</summary>
public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
	void InstallDidReceive(string message);
	void InstallDidFail(string message);
}

public class RevMob : MonoBehaviour
{
	string appId;
	int advertisingDisabled;

	public void CreateWithAppId(string appId)
	{
		this.appId = appId;
		Debug.Log("RevMob: session for app " + appId);
	}

	public void PrintEnvironmentInformation()
	{
		Debug.Log("RevMob: environment: app " + appId + ", advertising disabled " + advertisingDisabled);
	}

	/// <summary>0 leaves the ads on.</summary>
	public void SetAdvertisingDisabled(int disabled)
	{
		advertisingDisabled = disabled;
		Debug.Log("RevMob: advertising disabled " + disabled);
	}

	/// <summary>The full-screen ad loads and shows for this session's app.</summary>
	public void SetFullscreen(RevMobFullscreen fullscreen)
	{
		fullscreen.appId = appId;
	}

	public RevMobBanner CreateBanner()
	{
		return new RevMobBanner(appId);
	}
}

public class RevMobFullscreen
{
	const string FullscreenType = "REVMOB_FULLSCREEN";

	internal string appId;
	IRevMobListener listener;
	string deviceType;
	bool showStatusBar;

	public bool IsLoading { get; private set; }
	public bool IsLoaded { get; private set; }
	public bool IsShowing { get; private set; }

	public void SetAdListener(IRevMobListener listener)
	{
		this.listener = listener;
	}

	/// <summary>The game's own device type enum (iPhone, iPad, iPod).</summary>
	public void SetDeviceType(System.Enum deviceType)
	{
		this.deviceType = deviceType.ToString();
		Debug.Log("RevMob: full-screen ad for " + this.deviceType);
	}

	public void SetStatusBar(bool show)
	{
		showStatusBar = show;
	}

	public void Load()
	{
		IsLoading = true;
		SdkAnswers.Later(() =>
		{
			IsLoading = false;
			IsLoaded = !string.IsNullOrEmpty(appId);
			if (!IsLoaded)
			{
				Debug.Log("RevMob: full-screen ad failed to load");
				if (listener != null) listener.AdDidFail(FullscreenType);
				return;
			}
			Debug.Log("RevMob: full-screen ad loaded");
			if (listener != null) listener.AdDidReceive(FullscreenType);
		});
	}

	public void Show()
	{
		Debug.Log("RevMob: full-screen ad shown");
		IsLoaded = false;
		IsShowing = true;
		SdkAnswers.Later(() =>
		{
			if (listener != null) listener.AdDisplayed(FullscreenType);
			SdkAnswers.Later(() =>
			{
				if (!IsShowing)
					return;
				IsShowing = false;
				Debug.Log("RevMob: full-screen ad closed");
				if (listener != null) listener.UserClosedTheAd(FullscreenType);
			});
		});
	}

	/// <summary>The app takes the ad off the screen; the listener hears no close.</summary>
	public void Hide()
	{
		IsShowing = false;
		Debug.Log("RevMob: full-screen ad hidden");
	}
}

public class RevMobBanner
{
	readonly string appId;
	bool isShowing;

	internal RevMobBanner(string appId)
	{
		this.appId = appId;
	}

	public void Show()
	{
		if (string.IsNullOrEmpty(appId))
		{
			Debug.Log("RevMob: banner failed to load");
			return;
		}
		isShowing = true;
		Debug.Log("RevMob: banner shown");
	}

	public void Hide()
	{
		isShowing = false;
		Debug.Log("RevMob: banner hidden");
	}
}
