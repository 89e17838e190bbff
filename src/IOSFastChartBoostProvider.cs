/*
 * Offers full-screen interstitials and more games by handing them to an IOSChartBoostProvider that
 * it adds to its own GameObject. Initialize must run before ShowAd or ShowMoreGames, since only
 * Initialize creates that inner provider. The inner provider's fail, end-of-ad and
 * end-of-more-games events are relayed as this one's. isAdShow is set when an ad is taken and
 * cleared when the relayed fail or end arrives.
 */
using UnityEngine;

public class IOSFastChartBoostProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;

	private bool isAdShow;

	private bool isBannerShow;

	private GUISkin skin;

	private IOSChartBoostProvider chartBoost;

	private Texture2D[] Tex;

	private Texture2D[] TexCross;

	private Texture2D ChartBoostTex;

	private Texture2D ChartBoostCross;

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
		// Cleared before listeners run, so IsAdShowed already reads false inside their handlers.
		isAdShow = false;
		if (AdFailEvent != null)
			AdFailEvent();
	}

	private void OnEndOfAd()
	{
		isAdShow = false;
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}

	/// <summary>
	/// The wrapped IOSChartBoostProvider is made here on this object and started with the same ids
	/// ("appId", "appSignature", "moregames" pairs after the name); its ends of ads and more games
	/// are this provider's.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// Each call adds a fresh component and subscribes to it; the field keeps only the newest.
		chartBoost = gameObject.AddComponent<IOSChartBoostProvider>();
		chartBoost.AdFailEvent += OnAdFail;
		chartBoost.EndOfAdEvent += OnEndOfAd;
		chartBoost.EndOfMoreGamesEvent += OnEndOfMoreGames;
		chartBoost.Initialize(ids);
		// The inner provider is switched on for good, so showing is gated by this provider's own
		// IsProviderEnable alone.
		chartBoost.IsProviderEnable = true;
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
		return new AdType[] { AdType.fullscreen };
	}

	public bool ShowAd()
	{
		return ShowAd(AdType.fullscreen);
	}

	/// <summary>
	/// The wrapped provider shows the interstitial; where it does not take it, neither does this.
	/// </summary>
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen || !isProviderEnable)
			return false;
		// The inner provider makes its own checks; isAdShow is set only once it has taken the ad.
		if (!chartBoost.ShowAd())
			return false;
		isAdShow = true;
		return true;
	}

	public bool ShowMoreGames()
	{
		// Unlike ShowAd, this leaves isAdShow alone; the end comes through EndOfMoreGamesEvent.
		if (!isProviderEnable)
			return false;
		return chartBoost.ShowMoreGames();
	}

	public bool ShowBanner(BannerPosition bannerPosition)
	{
		return false;
	}

	public bool HideBanner()
	{
		return false;
	}
}
