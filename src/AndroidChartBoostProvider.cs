/*
 * Connects the ad interface to a native Android plugin that offers interstitials, a more-apps
 * screen and custom ads. Initialize reads appId, appSignature and an optional more-games location,
 * calls the plugin's init with this object's name and starts caching an interstitial. The did...
 * callbacks update isAdShow, isCached and the per-location cache map, then route to the On...
 * handlers, which raise the public events. The custom-ad handlers for showing call
 * ProviderMakePause before raising their events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/**
 * @brief   Provider allow get Ad from ad system ChartBoost
 */
public partial class AndroidChartBoostProvider : MonoBehaviour, IAdsProvider
{
	private bool isProviderEnable;

	private bool isAdShow;
	
	private bool hasCachedInterestitial;

	private bool isCached;
	
	/// <summary>
	/// Per-location cache flags, created anew on each Initialize; an entry is set to true when its
	/// location reports cached.
	/// </summary>
	private Dictionary<string, bool> haveCachedLocations;
	
	private bool getMoreGamesWithLocation = false;
	
	private string moreGamesLocation;
	
	private Dictionary<string, List<string>> customAdIds;
		
	#region external event handlers

	
	public event AdAction FalseBackFromBackgroundEvent  = delegate {};
	public event AdAction ProviderMakePauseEvent = delegate {};
	
	public event AdAction AdFailEvent = delegate {};
	public event AdAction EndOfAdEvent = delegate {};
	public event AdAction EndOfMoreGamesEvent = delegate {};
	
	public event AdAction BannerHideEvent = delegate{};
	public event AdAction BannerIsNotShownEvent = delegate{};
	
	public event AdAction CompletePrepareCustomAdEvent = delegate {};
	public event AdAction FailPrepareCustomAdEvent = delegate {};
	
	public event AdAction CompleteShowCustomAdEvent = delegate {};
	public event AdAction FailShowCustomAdEvent = delegate {};
	
	#endregion
	
	#region internal event handlers
	
	void OnFalseBackFromBackground()
	{
		FalseBackFromBackgroundEvent();
	}
	
		
	void OnAdFail()
	{
		AdFailEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnEndOfAd()
	{
		isAdShow = false;
		isCached = false;
		EndOfAdEvent();
		ProviderMakePauseEvent();
		
	}
	
	private void OnEndOfMoreGames()
	{
		EndOfMoreGamesEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerHide()
	{
		BannerHideEvent();
		ProviderMakePauseEvent();
	}
	
	private void OnBannerNotShown()
	{
		BannerIsNotShownEvent();
		ProviderMakePauseEvent();
	}
	
	#endregion
	
	#region IAdsProvider implementation

	private void InitEventHandlers()
	{
	}

	/// <summary>
	/// The fail events fire before isCached is cleared.
	/// </summary>
	void didFailToLoadInterstitialEvent (string location)
	{
		OnAdFail ();
		isCached = false;
	}


	void didFinishInterstitialEvent (string location)
	{
		isAdShow = false;
		OnEndOfAd ();
	}
	
	void didCacheInterstitialEvent (string location)
	{
			// The indexer adds or overwrites the entry; the map is null until Initialize runs, so
			// this callback needs Initialize to have run first.
			haveCachedLocations[location] = true;
			isCached = true;
	}
	
	/// <summary>
	/// A more-apps failure raises the same AdFailEvent as an interstitial failure.
	/// </summary>
	void didFailToLoadMoreAppsEvent ()
	{
		isAdShow = false;
		OnAdFail ();
	}
	
	/// <summary>
	/// A finished more-apps screen ends the more games, which also raises pause.
	/// </summary>
	void didFinishMoreAppsEvent (string param)
	{
		isAdShow = false;
		OnEndOfMoreGames ();
	}
	
	void didCacheMoreAppsEvent ()
	{
	}
	
	public void Initialize(Transform parent = null, string[] ids = null)
	{
		// Forwards the ids unchanged; parent is not used.
		Initialize(ids);
	}
	
	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs: "appId" and "appSignature" for the
	/// plugin, and "moregames" where the more-apps screen opens at a location. The interstitial
	/// starts caching at once.
	/// </summary>
	public void Initialize(string[] ids)
	{
		string appId = "";
		string appSignature = "";
		haveCachedLocations = new Dictionary<string, bool>();
		
		// Names match case-sensitively here, and i + 1 < Length keeps ids[i + 1] in range.
		// Example: {"chartboost","appId","A","moregames","M"} sets appId to A at i=1 and the
		// location to M at i=3, and leaves appSignature empty.
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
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
		
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name, appId, appSignature);
		CacheInterstitial();
	}
	
	public void ShowInterstitial()
	{
		// Calls the plugin directly, with no flag check.
		new AndroidJavaClass(PluginClass).CallStatic("showInterstitial");
	}

	void disableProvider()
	{
		this.enabled = false;
	}
	
	public bool IsContain(string name)
	{
		// providerNameID is compared exactly; only the "chartboost" check ignores case.
		if(name == providerNameID || name.ToLower().Equals("chartboost")) 
			return true;
		
		return false;
	}
	
	public bool IsProviderEnable
	{
		get
		{
			return isProviderEnable;
		}
		set
		{
            // Logs every assignment before storing it.
            Debug.Log("IsProviderEnable "+value.ToString());
			isProviderEnable = value;
		}
	}
	
	#endregion //IAdsProvider interface
	
	#region in play material
	
	void didCacheInPlayInterestitial(string ad)
	{
	}
	
	void failToCacheInPlayInterestitial(string location)
	{
	}
	
	void didShowInPlayInterestitial(string link)
	{
	}
	
	void failToShowInPlayInterestitial()
	{
	}
	
	#endregion
	
	#region custom ad
	
	void OnCompletePreparedCustomAd()
	{
		CompletePrepareCustomAdEvent();
	}
	
	void OnFailPrepareCustomAd()
	{
		FailPrepareCustomAdEvent();
	}
	
	void OnCompleteShowCustomAd()
	{
		// Pause is raised first, then the completion event.
		ProviderMakePause();
		
		CompleteShowCustomAdEvent();
	}
	
	void OnFailShowCustomAd()
	{
		ProviderMakePause();
		
		FailShowCustomAdEvent();
	}
	
	#endregion
	
}
