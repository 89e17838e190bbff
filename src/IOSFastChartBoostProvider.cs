using UnityEngine;

/// <summary>
/// ChartBoost adapter that draws its ad with OnGUI from cached textures and delegates to the
/// wrapped IOSChartBoostProvider.
/// </summary>
public class IOSFastChartBoostProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;

	private bool isAdShow;

	private bool isBannerShow;

	private GUISkin skin;

	private IOSChartBoostProvider chartBoost;

	/// <summary>
	/// Tex and TexCross are arrays, while ChartBoostTex and ChartBoostCross each hold a single
	/// texture.
	/// </summary>
	private Texture2D[] Tex;

	private Texture2D[] TexCross;

	private Texture2D ChartBoostTex;

	private Texture2D ChartBoostCross;

	private bool showAd;

	private Rect TexCords;

	private Rect CrossPos;

	private bool isCached;

	/// <summary>
	/// Raised in pairs around a custom-drawn ad, so the game can block input underneath it and
	/// restore input afterwards.
	/// </summary>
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
	}

	private void OnEnableAllTouches()
	{
	}

	private void OnFalseBackFromBackground()
	{
	}

	private void OnAdFail()
	{
	}

	private void OnEndOfAd()
	{
	}

	private void OnEndOfMoreGames()
	{
	}

	public void Initialize(Transform parent, string[] ids)
	{
	}

	public void Initialize(string[] ids)
	{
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

	/// <summary>
	/// Unity calls OnGUI several times a frame, so any drawing driven by showAd must depend only on
	/// the current state.
	/// </summary>
	private void OnGUI()
	{
	}

	public bool IsProviderEnable
	{
		set
		{
		}
	}
}
