/*
 * Adapts the Chartboost iOS binding to the game's ad interfaces. It covers interstitials and the
 * more-apps screen by named location, plus in-play ads exposed as custom ads. Initialize parses
 * the config, subscribes the private handlers to ChartboostBinding.Inst, starts the SDK and
 * requests the default location's interstitial. The SDK then calls back into those handlers, which
 * update isAdShow and haveCachedLocations, request the next interstitial after one closes, and
 * raise the public events. Every show call refuses until IsProviderEnable is set true through its
 * setter. Locations travel as strings, made from CBLocation with ToString and turned back with
 * CBLocation.FromName.
 */
using UnityEngine;
using ChartBoost;
using System;
using System.Collections.Generic;

public class IOSChartBoostProvider : MonoBehaviour, IAdsProvider, ICustomAdsProvider, ILocationAdsProvider
{
	bool isProviderEnable = false;
	
	bool withoutCache = true;// обязательно всегда поставить в true, так как если запрос на показ ОБЯЗАТЕЛЬНО не найден он отвалится, если стоит флаг то подгрузит медиафайл сразу
	
	/// <summary>
	/// This is shared by interstitials and the more-apps screen. The dismiss, close or load-failure
	/// callbacks clear it.
	/// </summary>
	bool isAdShow = false;
	
	bool hasCachedInterestitial = false;
	
	bool isCached = false;

    /// <summary>
    /// These are per-location interstitial cache flags, all false at start. The SDK's cache and
    /// fail callbacks keep them current, and ShowAdWithLocation reads them only when withoutCache
    /// is false.
    /// </summary>
    Dictionary<CBLocation, bool> haveCachedLocations = new Dictionary<CBLocation, bool>()
        {
            { CBLocation.Default, false },
            { CBLocation.LobbyHome, false },
            { CBLocation.LobbyLeaderboards, false },
            { CBLocation.LobbyStore, false },
            { CBLocation.PauseFailLevel, false },
            { CBLocation.PauseHome, false },
            { CBLocation.PauseLeaderboards, false },
            { CBLocation.PauseResume, false },
            { CBLocation.PauseRetry, false },
            { CBLocation.PauseStore, false },
            { CBLocation.PauseUpgradesMenu, false },
            { CBLocation.RewardedScene, false },
            { CBLocation.WinLevel, false }
        };

    /// <summary>
    /// This is set only when the config has a "moregames" pair. ShowMoreGames then opens at
    /// moreGamesLocation instead of the default location.
    /// </summary>
    bool getMoreGamesWithLocation = false;

    string moreGamesLocation;

    Dictionary<string, List<string>> customAdIds = new Dictionary<string, List<string>>();

	#region IAdsProvider implementation
	
	AdAction falseBackFromBackgroundEvent;
	AdAction providerMakePauseEvent;
	AdAction adFailEvent;
	AdAction endOfAdEvent;
	AdAction endOfMoreGamesEvent;
	AdAction bannerHideEvent;
	AdAction bannerIsNotShownEvent;
	
	/// <summary>
	/// Delegate.Combine appends the handler, and Delegate.Remove drops its last occurrence. Remove
	/// yields null once the list is empty, so every On* raiser checks for null first.
	/// </summary>
	public event AdAction FalseBackFromBackgroundEvent
	{
		add
		{
			falseBackFromBackgroundEvent = (AdAction)Delegate.Combine(falseBackFromBackgroundEvent, value);
		}
		remove
		{
			falseBackFromBackgroundEvent = (AdAction)Delegate.Remove(falseBackFromBackgroundEvent, value);
		}
	}
	
	public event AdAction ProviderMakePauseEvent
	{
		add
		{
			providerMakePauseEvent = (AdAction)Delegate.Combine(providerMakePauseEvent, value);
		}
		remove
		{
			providerMakePauseEvent = (AdAction)Delegate.Remove(providerMakePauseEvent, value);
		}
	}
	
	public event AdAction AdFailEvent
	{
		add
		{
			adFailEvent = (AdAction)Delegate.Combine(adFailEvent, value);
		}
		remove
		{
			adFailEvent = (AdAction)Delegate.Remove(adFailEvent, value);
		}
	}
	
	public event AdAction EndOfAdEvent
	{
		add
		{
			endOfAdEvent = (AdAction)Delegate.Combine(endOfAdEvent, value);
		}
		remove
		{
			endOfAdEvent = (AdAction)Delegate.Remove(endOfAdEvent, value);
		}
	}
	
	public event AdAction EndOfMoreGamesEvent
	{
		add
		{
			endOfMoreGamesEvent = (AdAction)Delegate.Combine(endOfMoreGamesEvent, value);
		}
		remove
		{
			endOfMoreGamesEvent = (AdAction)Delegate.Remove(endOfMoreGamesEvent, value);
		}
	}
	
	public event AdAction BannerHideEvent
	{
		add
		{
			bannerHideEvent = (AdAction)Delegate.Combine(bannerHideEvent, value);
		}
		remove
		{
			bannerHideEvent = (AdAction)Delegate.Remove(bannerHideEvent, value);
		}
	}
	
	public event AdAction BannerIsNotShownEvent
	{
		add
		{
			bannerIsNotShownEvent = (AdAction)Delegate.Combine(bannerIsNotShownEvent, value);
		}
		remove
		{
			bannerIsNotShownEvent = (AdAction)Delegate.Remove(bannerIsNotShownEvent, value);
		}
	}
	#endregion
	
	#region ICustomAdsProvider implementation
	
	/// <summary>
	/// The string events pass the location that the SDK reports for the in-play ad.
	/// </summary>
	AdActionString completePrepareCustomAdEvent;
	AdActionString failPrepareCustomAdEvent;
	AdAction completeShowCustomAdEvent;
	AdAction failShowCustomAdEvent;
	
	public event AdActionString CompletePrepareCustomAdEvent
	{
		add
		{
			completePrepareCustomAdEvent = (AdActionString)Delegate.Combine(completePrepareCustomAdEvent, value);
		}
		remove
		{
			completePrepareCustomAdEvent = (AdActionString)Delegate.Remove(completePrepareCustomAdEvent, value);
		}
	}
	
	public event AdActionString FailPrepareCustomAdEvent
	{
		add
		{
			failPrepareCustomAdEvent = (AdActionString)Delegate.Combine(failPrepareCustomAdEvent, value);
		}
		remove
		{
			failPrepareCustomAdEvent = (AdActionString)Delegate.Remove(failPrepareCustomAdEvent, value);
		}
	}
	
	public event AdAction CompleteShowCustomAdEvent
	{
		add
		{
			completeShowCustomAdEvent = (AdAction)Delegate.Combine(completeShowCustomAdEvent, value);
		}
		remove
		{
			completeShowCustomAdEvent = (AdAction)Delegate.Remove(completeShowCustomAdEvent, value);
		}
	}
	
	public event AdAction FailShowCustomAdEvent
	{
		add
		{
			failShowCustomAdEvent = (AdAction)Delegate.Combine(failShowCustomAdEvent, value);
		}
		remove
		{
			failShowCustomAdEvent = (AdAction)Delegate.Remove(failShowCustomAdEvent, value);
		}
	}
	#endregion
	
	#region event handlers
	
	void OnFalseBackFromBackground()
	{
		if (falseBackFromBackgroundEvent != null)
			falseBackFromBackgroundEvent();
	}
	
	void OnAdFail()
	{
		if (adFailEvent != null)
			adFailEvent();
	}
	
	void OnEndOfAd()
	{
		if (endOfAdEvent != null)
			endOfAdEvent();
	}
	
	void OnEndOfMoreGames()
	{
		if (endOfMoreGamesEvent != null)
			endOfMoreGamesEvent();
	}
	
	void OnBannerHide()
	{
		if (bannerHideEvent != null)
			bannerHideEvent();
	}
	
	void OnBannerNotShown()
	{
		if (bannerIsNotShownEvent != null)
			bannerIsNotShownEvent();
	}

    #endregion

    /// <summary>
    /// The handlers are attached to the shared ChartboostBinding.Inst. Each Initialize call runs
    /// this, so a second Initialize attaches every handler again and each callback then runs twice.
    /// </summary>
    private void InitEventHandlers()
    {
        ChartboostBinding.Inst.cacheInterstitialEvent += didCacheInterstitialEvent;
        ChartboostBinding.Inst.failToLoadInterstitialEvent += didFailToLoadInterstitialEvent;
        ChartboostBinding.Inst.dismissInterstitialEvent += didDismissInterstitialEvent;
        ChartboostBinding.Inst.closeInterstitialEvent += didCloseInterstitialEvent;
        ChartboostBinding.Inst.clickInterstitialEvent += didClickInterstitialEvent;

        ChartboostBinding.Inst.failToLoadMoreAppsEvent += didFailToLoadMoreAppsEvent;
        ChartboostBinding.Inst.dismissMoreAppsEvent += didFinishMoreAppsEvent;
        ChartboostBinding.Inst.cacheMoreAppsEvent += didCacheMoreAppsEvent;

		//custom ad
		ChartboostBinding.Inst.didCacheInPlayInterestitialEvent += didCacheInPlayInterestitial;
		ChartboostBinding.Inst.didFailToLoadInPlayInterstitialEvent += failToCacheInPlayInterestitial;
		ChartboostBinding.Inst.didClickInPlayInterstitialEvent += didShowInPlayInterestitial;
		ChartboostBinding.Inst.didShowInPlayInterstitialEvent += failToShowInPlayInterestitial;
    }

    private void didFailToLoadInterstitialEvent(CBLocation location)
    {
        // Only the flag changes here; no AdFailEvent is raised for a load failure.
        haveCachedLocations[location] = false;
    }

    private void didDismissInterstitialEvent(string location)
    {
        isAdShow = false;
        // Listeners run before isCached is cleared and before the next cache request is sent.
        OnEndOfAd();
        isCached = false;
        isAdShow = false;
        // The next interstitial is requested for the same location, so that location can be shown
        // again.
        ChartboostBinding.Inst.CacheInterstitial(location);
    }

    private void didCloseInterstitialEvent(string location)
    {
        isAdShow = false;
        OnEndOfAd();
        isCached = false;
        isAdShow = false;
        // A close is handled exactly like a dismiss: the flags are cleared, EndOfAdEvent is
        // raised, and a new cache request is sent for the location.
        ChartboostBinding.Inst.CacheInterstitial(location);
    }

    private void didClickInterstitialEvent(string location)
    {
    }

    private void didCacheInterstitialEvent(CBLocation location)
    {
        // Assigning through the indexer adds a location that is not among the thirteen preset keys
        // instead of throwing.
        haveCachedLocations[location] = true;
    }

    private void didFailToLoadMoreAppsEvent()
    {
        isAdShow = false;
        // A load failure ends the more-apps screen the same way a dismissal does, through
        // EndOfMoreGamesEvent; AdFailEvent is not raised.
        OnEndOfMoreGames();
    }

    private void didFinishMoreAppsEvent(string param)
    {
        isAdShow = false;
        OnEndOfMoreGames();
    }

    private void didCacheMoreAppsEvent()
    {
    }

	#region IAdsProvider implementation

	public void Initialize(Transform parent, string[] ids)
	{
		Initialize(ids);
	}
	
	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs: "appId" and "appSignature" for the
	/// SDK, and "moregames" where the more-apps screen opens at a location. The default location
	/// starts caching at once.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string appId = "";
		string appSignature = "";
		
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			// Names match case-sensitively. For example, "AppId" is ignored and appId stays ""
			// when it reaches Init.
			switch (ids[i])
			{
			case "appId":
				appId = ids[i + 1];
				break;
			case "appSignature":
				appSignature = ids[i + 1];
				break;
			case "moregames":
				moreGamesLocation = ids[i + 1];
				getMoreGamesWithLocation = true;
				break;
			}
		}
		
		// The handlers are attached before Init and before the first cache request, so callbacks
		// from both are caught.
		InitEventHandlers();
		ChartboostBinding.Inst.Init(appId, appSignature);
		// Default is also the location that ShowAd, PrepareCustomAd, HavePreparedCustomAd and
		// ShowCustomAd fall back to.
		ChartboostBinding.Inst.CacheInterstitial(CBLocation.Default.ToString());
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
	
	/// <summary>
	/// Chartboost shows no banners.
	/// </summary>
	public bool IsBannerShowed
	{
		get
		{
			return false;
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
	
	public bool ShowAd(AdType type)
	{
		if (type != AdType.fullscreen)
			return false;
		// This passes through ShowAdWithLocation, so the IsProviderEnable and cache checks apply
		// here too.
		return ShowAdWithLocation(CBLocation.Default.ToString());
	}
	
	/// <summary>
	/// The more-apps screen opens at its location where the config names one.
	/// </summary>
	public bool ShowMoreGames()
	{
		return ShowMoreGamesWithLocation(getMoreGamesWithLocation ? moreGamesLocation : CBLocation.Default.ToString());
	}
	
	public bool ShowBanner(BannerPosition bannerPosition)
	{
		return false;
	}
	
	public bool HideBanner()
	{
		return false;
	}

	#endregion
	
	#region ILocationAdsProvider implementation
	
	/// <summary>
	/// Shows the location's interstitial; with withoutCache set one not cached there loads at once,
	/// else a cache is asked for and the ad is not taken.
	/// </summary>
	public bool ShowAdWithLocation(string location)
	{
		if (!isProviderEnable)
			return false;
		// withoutCache is assigned nowhere but its declaration, so as written this check is
		// skipped. If it were false, the location's entry must exist in haveCachedLocations or the
		// lookup throws KeyNotFoundException.
		if (!withoutCache && !haveCachedLocations[CBLocation.FromName(location)])
		{
			ChartboostBinding.Inst.CacheInterstitial(location);
			return false;
		}
		ChartboostBinding.Inst.ShowInterstitial(location);
		// isAdShow is set as soon as the show is requested, not when the SDK confirms it.
		isAdShow = true;
		return true;
	}
	
	public bool ShowMoreGamesWithLocation(string location)
	{
		if (!isProviderEnable)
			return false;
		ChartboostBinding.Inst.ShowMoreApps(location);
		// Because isAdShow is shared, IsAdShowed reports true for the more-apps screen until its
		// dismiss or load-failure callback arrives.
		isAdShow = true;
		return true;
	}
	
	#endregion

	#region custom ads
	
	/// <summary>
	/// The custom ads are the SDK's in-play ads; the SDK keeps which locations have one.
	/// </summary>
	public bool PrepareCustomAd()
	{
		return PrepareCustomAd(CBLocation.Default.ToString());
	}
	
	public bool PrepareCustomAd(string location)
	{
		if (!isProviderEnable)
			return false;
		// The method returns true once the request is sent. The result comes later through
		// CompletePrepareCustomAdEvent or FailPrepareCustomAdEvent, carrying the location.
		ChartboostBinding.Inst.CacheInPlay(location);
		return true;
	}
	
	public bool HavePreparedCustomAd()
	{
		return HavePreparedCustomAd(CBLocation.Default.ToString());
	}
	
	public bool HavePreparedCustomAd(string location)
	{
		// This asks the SDK directly; no local flag tracks in-play ads.
		return ChartboostBinding.Inst.HasInPlay(location);
	}
	
	public bool ShowCustomAd()
	{
		return ShowCustomAd(CBLocation.Default.ToString());
	}
	
	public bool ShowCustomAd(string location)
	{
		// The provider must be enabled and the SDK must hold an in-play ad for the location;
		// otherwise nothing is shown and false is returned.
		if (!isProviderEnable || !HavePreparedCustomAd(location))
			return false;
		ChartboostBinding.Inst.ShowInPlay(location);
		return true;
	}
	
	/// <summary>
	/// The SDK names the cached in-play ad by its location.
	/// </summary>
	private void didCacheInPlayInterestitial(string ad)
	{
		OnCompletePreparedCustomAd(ad);
	}
	
	private void failToCacheInPlayInterestitial(string location)
	{
		// The failing location goes to FailPrepareCustomAdEvent, so listeners can tell which
		// location to ask for again.
		OnFailPrepareCustomAd(location);
	}
	
	private void didShowInPlayInterestitial(string link)
	{
		OnCompleteShowCustomAd();
	}
	
	private void failToShowInPlayInterestitial()
	{
		OnFailShowCustomAd();
	}
	
	void OnCompletePreparedCustomAd(string location)
	{
		if (completePrepareCustomAdEvent != null)
			completePrepareCustomAdEvent(location);
	}
	
	void OnFailPrepareCustomAd(string location)
	{
		if (failPrepareCustomAdEvent != null)
			failPrepareCustomAdEvent(location);
	}
	
	void OnCompleteShowCustomAd()
	{
		if (completeShowCustomAdEvent != null)
			completeShowCustomAdEvent();
	}
	
	void OnFailShowCustomAd()
	{
		if (failShowCustomAdEvent != null)
			failShowCustomAdEvent();
	}
	#endregion
}
