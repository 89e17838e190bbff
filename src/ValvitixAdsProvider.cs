/*
 * Shows fullscreen ads, banners and more games through AdMob or Chartboost, chosen by
 * interestialPriovider, with CrossPromotion for more games. Initialize hooks only the chosen
 * network's fail and dismiss events, so ProviderName must be set before Initialize for the hooks
 * and the later show calls to match. isAdShow and isMoreGamesShow are set when a show starts and
 * checked by the end handlers, so an end this provider did not start raises nothing.
 */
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

	ValvitixBanner.InterestitialProvider interestialPriovider=ValvitixBanner.InterestitialProvider.AM;
	public ValvitixBanner.InterestitialProvider ProviderName
	{
		set
		{
			interestialPriovider=value;
		}
	}

	private void OnAdFail()
	{
		// A failure during a show is reported; otherwise it only marks the ad as not cached.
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

	/// <summary>
	/// Each provider answers for the ad and the more games it showed itself.
	/// </summary>
	private void OnEndOfAd()
	{
		if (!isAdShow)
			return;
		isAdShow = false;
		
		if (EndOfAdEvent != null)
			EndOfAdEvent();
	}

	private void OnEndOfMoreGames()
	{
		if (!isMoreGamesShow)
			return;
		isMoreGamesShow = false;
		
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
	

	void InitEventHandlers()
	{
		// Values other than AM and CB hook nothing, and ShowAd then returns false.
		switch (interestialPriovider) {
		case ValvitixBanner.InterestitialProvider.AM:
				AdMobManager.fullScreenAdFailedToLoadEvent += OnAdFail;
				AdMobManager.fullScreenAdDismissedEvent += OnEndOfAd;
				CrossPromotion.onCloseEvent += OnEndOfMoreGames;
			break;

		case ValvitixBanner.InterestitialProvider.CB:
				Chartboost.didFailToLoadInterstitialEvent += OnAdFail;
				Chartboost.didDismissInterstitialEvent += OnEndOfAd;
				CrossPromotion.onCloseEvent += OnEndOfMoreGames;
			break;
		}

		
	}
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
		get
		{
			return isProviderEnable;
		}
		set
		{
			isProviderEnable = value;
			
			if(!isProviderEnable)
			{
				
				// Turning the provider off while an ad is cached and shown raises
				// FalseBackFromBackgroundEvent and then ProviderMakePauseEvent. Turning it on
				// raises nothing.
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

	bool isBannerShow = false;
	bool isMoreGamesShow = false;

	public bool IsCached { get { return isCached; } }
	public bool IsAdShowed { get { return isAdShow; } }
	public bool IsBannerShowed { get { return isBannerShow; } }

	public AdType[] GetAdTypes()
	{
		return new AdType[] { AdType.fullscreen, AdType.small };
	}

	/// <summary>
	/// The interstitial of the network this provider shows through.
	/// </summary>
	public bool ShowAd()
	{
		if (!isProviderEnable)
			return false;
		// Set before the network call so the dismiss handler accepts the end; cleared again when
		// the network is neither AM nor CB.
		isAdShow = true;
		switch (interestialPriovider) {
		case ValvitixBanner.InterestitialProvider.AM:
			AdMobManager.ShowInterstitial("fullscreen");
			return true;
		case ValvitixBanner.InterestitialProvider.CB:
			Chartboost.showInterstitial("fullscreen");
			return true;
		}
		isAdShow = false;
		return false;
	}

	public bool ShowAd(AdType type)
	{
		// small maps to a banner at the default BannerPosition; any other type maps to a
		// fullscreen ad.
		return type == AdType.small ? ShowBanner(default(BannerPosition)) : ShowAd();
	}

	public bool ShowMoreGames()
	{
		if (!isProviderEnable)
			return false;
		// Set so that the CrossPromotion close event is reported as the end of more games.
		isMoreGamesShow = true;
		CrossPromotion.Show("moregames");
		return true;
	}

	/// <summary>
	/// Banners come from AdMob only.
	/// </summary>
	public bool ShowBanner(BannerPosition bannerPosition)
	{
		if (!isProviderEnable || interestialPriovider != ValvitixBanner.InterestitialProvider.AM)
		{
			OnBannerNotShown();
			return false;
		}
		AdMobManager.ShowBanner(bannerPosition.ToString());
		isBannerShow = true;
		return true;
	}

	public bool HideBanner()
	{
		// Returns false without touching anything when no banner is up, so BannerHideEvent fires
		// only for a banner this provider showed.
		if (!isBannerShow)
			return false;
		AdMobManager.HideBanner();
		isBannerShow = false;
		OnBannerHide();
		return true;
	}
}
