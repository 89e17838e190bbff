using UnityEngine;

public class AmazonAdsProvider : MonoBehaviour, IAdsProvider
{
	bool isProviderEnable = true;
	bool isBannerShow=false;
	bool isCached=false;
	
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction ShowAdEvent;
	public event AdAction ShowMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;

	private void OnEndOfAd()
	{
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	/// <summary>
	/// A failed ad also raises FalseBackFromBackgroundEvent first, so the coming resume is treated
	/// as ad-caused.
	/// </summary>
	private void OnAdFail()
	{
		if (FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent();

		if (AdFailEvent != null)
			AdFailEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}

	private void OnShowAd()
	{

		if (ShowAdEvent != null)
			ShowAdEvent();
	}

	private void OnShowMoreGames()
	{
		
		if (ShowMoreGamesEvent != null)
            ShowMoreGamesEvent();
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
	
	/// <summary>
	/// Clears isBannerShow before listeners run, so they see the banner as gone.
	/// </summary>
	void ShowBannerFail(string text)
	{
		isBannerShow = false;
		if (AdFailEvent != null)
			AdFailEvent();
		
	}

	public void Initialize(Transform parent,string[] ids)
	{
	}

	public bool IsProviderEnable
	{
		set
		{
			isProviderEnable = value;
		}
		
	}	

	public void Initialize(string[] ids)
	{
		
	}

}
