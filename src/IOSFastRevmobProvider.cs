using System.Collections;
using UnityEngine;

/// <summary>
/// RevMob adapter. It also implements IKillShowedAd, so a caller can dismiss an ad that is already
/// on screen.
/// </summary>
public class IOSFastRevmobProvider : MonoBehaviour, IAdsProvider, IKillShowedAd
{
	private bool isProviderEnable;

	private bool isAdShow;

	private bool isBannerShow;

	private GUISkin skin;

	private RevMobBanner banner;

	private RevMob revmob;

	/// <summary>
	/// RevMob full-screen ad; its state tells when it has loaded and when the player has closed it.
	/// </summary>
	private RevMobFullscreen fullscreen;

	private Texture2D[] Tex;

	private Texture2D[] TexCross;

	private Texture2D RevMobTex;

	private Texture2D RevMobCross;

	private bool showAd;

	private Rect TexCords;

	private Rect CrossPos;

	private bool isCached;

	public event AdAction DisableAllTouchesEvent;

	public event AdAction EnableAllTouchesEvent;

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction ProviderMakePauseEvent;

	public event AdAction AdFailEvent;

	public event AdAction EndOfAdEvent;

	public event AdAction EndOfMoreGamesEvent;

	public event AdAction BannerHideEvent;

	public event AdAction BannerIsNotShownEvent;

	private void OnDisableAllTouches()
	{
		if (DisableAllTouchesEvent != null)
			DisableAllTouchesEvent();
	}

	private void OnEnableAllTouches()
	{
		if (EnableAllTouchesEvent != null)
			EnableAllTouchesEvent();
	}

	private void OnFalseBackFromBackground()
	{
		if (FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}

	private void OnAdFail()
	{
		if (AdFailEvent != null)
			AdFailEvent();
	}

	private void OnEndOfAd()
	{
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	private void OnBannerHide()
	{
		if (BannerHideEvent != null)
			BannerHideEvent();
	}

	private void OnBannerNotShown()
	{
		if (BannerIsNotShownEvent != null)
			BannerIsNotShownEvent();
	}

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs; "appid" gives the RevMob app id. The
	/// full-screen ad starts loading at once.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string appId = "";
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			if (ids[i] == "appid")
				appId = ids[i + 1];
		}

		revmob = new RevMob();
		revmob.CreateWithAppId(appId);
		fullscreen = new RevMobFullscreen();
		revmob.SetFullscreen(fullscreen);
		banner = revmob.CreateBanner();

		LoadAd();
	}

	private void SetTexCords()
	{
	}

	private void SetCrossPos()
	{
	}

	private void LoadCross()
	{
	}

	private void LoadAd()
	{
		StartCoroutine(LoadFullscreen());
	}

	/// <summary>
	/// Waits while RevMob loads the full-screen ad; a loaded one is cached.
	/// </summary>
	private IEnumerator LoadFullscreen()
	{
		fullscreen.Load();
		while (fullscreen.IsLoading)
			yield return null;
		isCached = fullscreen.IsLoaded;
	}

	/// <summary>
	/// Waits while the full-screen ad is on screen; its close, by the player or KillShowedAd, ends
	/// the ad.
	/// </summary>
	private IEnumerator ShowFullscreen()
	{
		fullscreen.Show();
		while (fullscreen.IsShowing)
			yield return null;
		isAdShow = false;
		isCached = false;
		OnEndOfAd();
	}

	private void ClearTex()
	{
	}

	private void OnGUI()
	{
	}

	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
		}
	}

	public bool IsCached
	{
		get
		{
			return isCached;
		}
	}

	public bool IsAdShowed
	{
		get
		{
			return isAdShow;
		}
	}

	public bool IsBannerShowed
	{
		get
		{
			return isBannerShow;
		}
	}

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen, AdType.small };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// A loaded full-screen ad is shown; without one a new one is loaded and the ad is not taken.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		if (!isCached)
		{
			LoadAd();
			return false;
		}
		isAdShow = true;
		StartCoroutine(ShowFullscreen());
		return true;
	}

	/// <summary>
	/// No more-games call is made here, so the request is not taken.
	/// </summary>
	public bool ShowMoreGames()
	{
		return false;
	}

	/// <summary>
	/// The RevMob banner takes its own place; the position is not passed on.
	/// </summary>
	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if (!isProviderEnable)
			return false;
		banner.Show();
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		banner.Hide();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}

	public void KillShowedAd()
	{
		if (isAdShow)
			fullscreen.Hide();
	}
}
