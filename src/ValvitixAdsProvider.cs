using UnityEngine;
using AdmobForUnity;

public class ValvitixAdsProvider : MonoBehaviour, IAdsProvider
{
	bool isProviderEnable = true;
	bool isAdShow=false;
	bool isCached=false;
	
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction ProviderMakePauseEvent;
	public event AdAction AdFailEvent;
	public event AdAction EndOfAdEvent;
	public event AdAction EndOfMoreGamesEvent;
	public event AdAction BannerHideEvent;
	public event AdAction BannerIsNotShownEvent;

	ValvitixBanner.InterestitialProvider interestialPriovider=ValvitixBanner.InterestitialProvider.AdMob;
	public ValvitixBanner.InterestitialProvider ProviderName
	{
		set
		{
			interestialPriovider=value;
		}
	}

	/// <summary>
	/// A failure while an ad is on screen is passed on to listeners; a failure while only
	/// preloading just clears the cached flag.
	/// </summary>
	private void OnAdFail()
	{
		if(isAdShow)
		{
			
			if (AdFailEvent != null)
				AdFailEvent();
		}
		else
		{
			isCached=false;
		}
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
	

	/// <summary>
	/// Subscribes to one network's static events. Calling Initialize twice subscribes twice, and
	/// each callback then fires twice.
	/// </summary>
	void InitEventHandlers()
	{
		switch (interestialPriovider) {
		case ValvitixBanner.InterestitialProvider.AdMob:
				AdMobManager.fullScreenAdFailedToLoadEvent += OnAdFail;
				AdMobManager.fullScreenAdDismissedEvent += OnEndOfAd;
				CrossPromotion.onCloseEvent += OnEndOfMoreGames;
			break;

		case ValvitixBanner.InterestitialProvider.Chartboost:
				Chartboost.didFailToLoadInterstitialEvent += OnAdFail;
				Chartboost.didDismissInterstitialEvent += OnEndOfAd;
				CrossPromotion.onCloseEvent += OnEndOfMoreGames;
			break;
		}

		
	}
	/// <summary>
	/// Raises the fail, end-of-ad and more-games events together so every waiting listener resumes
	/// at once.
	/// </summary>
	void EndOfFullscreenAd()
	{
		if (AdFailEvent != null)
			AdFailEvent();
		
		if (EndOfAdEvent != null)
			EndOfAdEvent();
		
		if (EndOfMoreGamesEvent != null)
			EndOfMoreGamesEvent();
	}
	

	public void Initialize(Transform parent,string[] ids)
	{
		InitEventHandlers();
	}
	public void Initialize(string[] ids)
	{
		InitEventHandlers();
	}

	public bool IsProviderEnable
	{
		set
		{
			isProviderEnable = value;
			
			// Disabling the provider while a cached ad is on screen tells listeners to treat the
			// return as false and to pause.
			if(!isProviderEnable)
			{
				
				if(isCached && isAdShow)
				{
					if (FalseBackFromBackgroundEvent != null)
						FalseBackFromBackgroundEvent();
					if (ProviderMakePauseEvent != null)
						ProviderMakePauseEvent();
				}
			}
		}

	}
}
