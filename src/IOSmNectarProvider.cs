using UnityEngine;

/// <summary>
/// Ad provider behind IAdsProvider. Callers learn ad, more-games and banner outcomes only through
/// the events below.
/// </summary>
public class IOSmNectarProvider : MonoBehaviour, IAdsProvider
{
	#region EVENTS
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction ShowAdEvent;
	public event AdAction AdFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;
	#endregion

	#region VARIABLES
	private bool isProviderEnable;
	private bool isAdShow;
	private string adUnitId;
	/// <summary>
	/// Protected, unlike the other fields, so subclasses can read the ids handed to Initialize.
	/// </summary>
	protected string[] ids;
	private BannerPosition lastPosition;
	private bool isCached;
	#endregion

	#region PRIVATE METHODS
	private void OnEndOfAd(){}
	private void OnAdFail(){}
	private void OnEndOfMoreGames(){}
	private void OnShowAd(){}
	private void OnShowMoreGames(){}
	#endregion

	#region PUBLIC METHODS
	public void Initialize (Transform parent, string[] ids)
	{
	}

	public void Initialize (string[] ids)
	{
	}

	public bool IsProviderEnable {
		set {}
	}
	#endregion
}
