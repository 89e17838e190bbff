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

	/// <summary>
	/// The banner and the full-screen ad are held as separate RevMob objects and tracked by
	/// separate flags.
	/// </summary>
	private RevMobBanner banner;

	private RevMob revmob;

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

	private void OnBannerHide()
	{
	}

	private void OnBannerNotShown()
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

	private void OnGUI()
	{
	}

	public bool IsProviderEnable
	{
		set
		{
		}
	}

	/// <summary>
	/// Entry point through IKillShowedAd for closing an ad that is currently showing.
	/// </summary>
	public void KillShowedAd()
	{
	}
}
