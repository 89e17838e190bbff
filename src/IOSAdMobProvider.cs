/*
 * Adapts the AdMob plugin to the game's ad interfaces on iOS. It keeps the unit ids it is given,
 * starts the caching coroutines, and passes outcomes to listeners through AdAction events.
 * Listeners subscribe through explicit add and remove accessors that combine delegates into
 * private fields, and the private On* methods raise each field after a null check. Either
 * Initialize overload fills the ids and starts caching. Only the Transform overload also marks the
 * provider enabled.
 */
using UnityEngine;
using AdMob;
using System.Collections;

public partial class IOSAdMobProvider : MonoBehaviour, IAdsProvider, IKillShowedAd, ILocationAdsProvider, ILocationBannersProvider, IPercentageAds
{
	/// <summary>
	/// These unit ids are filled by Initialize. The Transform overload takes them from fixed slots
	/// of the array, and the array overload takes them from name/value pairs.
	/// </summary>
	string interestitalId;
	string bannerId;
	string houseBannerId;
	string houseInterestitialId;
	/// <summary>
	/// This is set true only by the Transform overload of Initialize or by the property setter. The
	/// array overload leaves it as it stands.
	/// </summary>
	private bool isProviderEnable = false;
	private bool isBannerShow = false;
	private bool isAdShowed = false;
	private bool isCached = false;
	private bool requestLocationInterestitial;
	
	AdAction falseBackFromBackgroundEvent;
	AdAction providerMakePauseEvent;
	AdAction adFailEvent;
	AdAction endOfAdEvent;
	AdAction endOfMoreGamesEvent;
	AdAction showAdEvent;
	AdAction showMoreGamesEvent;
	AdAction bannerHideEvent;
	AdAction bannerIsNotShownEvent;
	
	#region IAdsProvider implementation
	
	/// <summary>
	/// Delegate.Combine appends the handler. Delegate.Remove drops its last occurrence, and leaves
	/// the list as it was if the handler was never added. It yields null once the list is empty,
	/// which is why every On* method below checks for null before invoking.
	/// </summary>
	public event AdAction FalseBackFromBackgroundEvent
	{
		add
		{
			falseBackFromBackgroundEvent = (AdAction)System.Delegate.Combine(falseBackFromBackgroundEvent, value);
		}
		remove
		{
			falseBackFromBackgroundEvent = (AdAction)System.Delegate.Remove(falseBackFromBackgroundEvent, value);
		}
	}
	
	public event AdAction ProviderMakePauseEvent
	{
		add
		{
			providerMakePauseEvent = (AdAction)System.Delegate.Combine(providerMakePauseEvent, value);
		}
		remove
		{
			providerMakePauseEvent = (AdAction)System.Delegate.Remove(providerMakePauseEvent, value);
		}
	}
	
	public event AdAction AdFailEvent
	{
		add
		{
			adFailEvent = (AdAction)System.Delegate.Combine(adFailEvent, value);
		}
		remove
		{
			adFailEvent = (AdAction)System.Delegate.Remove(adFailEvent, value);
		}
	}
	
	public event AdAction EndOfAdEvent
	{
		add
		{
			endOfAdEvent = (AdAction)System.Delegate.Combine(endOfAdEvent, value);
		}
		remove
		{
			endOfAdEvent = (AdAction)System.Delegate.Remove(endOfAdEvent, value);
		}
	}
	
	public event AdAction EndOfMoreGamesEvent
	{
		add
		{
			endOfMoreGamesEvent = (AdAction)System.Delegate.Combine(endOfMoreGamesEvent, value);
		}
		remove
		{
			endOfMoreGamesEvent = (AdAction)System.Delegate.Remove(endOfMoreGamesEvent, value);
		}
	}
	
	public event AdAction ShowAdEvent
	{
		add
		{
			showAdEvent = (AdAction)System.Delegate.Combine(showAdEvent, value);
		}
		remove
		{
			showAdEvent = (AdAction)System.Delegate.Remove(showAdEvent, value);
		}
	}
	
	public event AdAction ShowMoreGamesEvent
	{
		add
		{
			showMoreGamesEvent = (AdAction)System.Delegate.Combine(showMoreGamesEvent, value);
		}
		remove
		{
			showMoreGamesEvent = (AdAction)System.Delegate.Remove(showMoreGamesEvent, value);
		}
	}
	
	public event AdAction BannerHideEvent
	{
		add
		{
			bannerHideEvent = (AdAction)System.Delegate.Combine(bannerHideEvent, value);
		}
		remove
		{
			bannerHideEvent = (AdAction)System.Delegate.Remove(bannerHideEvent, value);
		}
	}
	
	public event AdAction BannerIsNotShownEvent
	{
		add
		{
			bannerIsNotShownEvent = (AdAction)System.Delegate.Combine(bannerIsNotShownEvent, value);
		}
		remove
		{
			bannerIsNotShownEvent = (AdAction)System.Delegate.Remove(bannerIsNotShownEvent, value);
		}
	}
	
	#endregion
	
	#region event handlers
	
	void OnFalseBackFromBackground()
	{
		if (falseBackFromBackgroundEvent != null)
			falseBackFromBackgroundEvent();
	}
	
	void OnEndOfAd()
	{
		if (endOfAdEvent != null)
			endOfAdEvent();
	}
	
	void OnAdFail()
	{
		if (adFailEvent != null)
			adFailEvent();
	}
	
	void OnEndOfMoreGames()
	{
		if (endOfMoreGamesEvent != null)
			endOfMoreGamesEvent();
	}
	
	void OnShowAd()
	{
		if (showAdEvent != null)
			showAdEvent();
	}
	
	void OnShowMoreGames()
	{
		if (showMoreGamesEvent != null)
			showMoreGamesEvent();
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
	/// isBannerShow is cleared before BannerIsNotShownEvent is raised, so listeners already read
	/// the banner as not shown. The text goes only to the ADS log, not to listeners.
	/// </summary>
	void ShowBannerFail(string text)
	{
		isBannerShow = false;
		OnBannerNotShown();
		tmProDebag.Log(text, MessageTypeDebag.ADS);
	}
	
	#region IAdsProvider implementation
	
	public void Initialize(Transform parent, string[] ids)
	{
		// The array needs at least six entries. Slots 0, 1, 4 and 5 are read and slots 2 and 3 are
		// skipped, so a shorter array throws IndexOutOfRangeException before any coroutine starts.
		interestitalId = ids[0];
		bannerId = ids[1];
		houseBannerId = ids[4];
		houseInterestitialId = ids[5];

		StartCoroutine(CacheInterestitial());
		StartCoroutine(CacheBanner());

		isProviderEnable = true;
	}

	/// <summary>
	/// ids[0] is the provider's name, then name/value pairs: "banner", "interstitial",
	/// "houseBanner" and "houseInterstitial" with their ids, in any case. A name in the last slot
	/// has no value and is skipped.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// With five ids the loop reads the pairs (1,2) and (3,4) and stops at i = 5. Names are
		// lowercased, so "Banner" and "BANNER" both match, and a repeated name keeps its last
		// value.
		for (int i = 1; i + 1 < ids.Length; i += 2)
		{
			string name = ids[i].ToLower();
			if (name == "banner")
				bannerId = ids[i + 1];
			else if (name == "interstitial")
				interestitalId = ids[i + 1];
			else if (name == "housebanner")
				houseBannerId = ids[i + 1];
			else if (name == "houseinterstitial")
				houseInterestitialId = ids[i + 1];
		}

		StartCoroutine(CacheInterestitial());
		StartCoroutine(CacheBanner());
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

	public void KillShowedAd()
	{
	}

	IEnumerator CacheInterestitial()
	{
		// The body sets isCached before its 150-second wait, so the loop ends after one pass
		// unless isCached is cleared during that wait. If isCached is already true, the coroutine
		// finishes at once.
		while(!isCached)
		{
			isCached = true;
			yield return new WaitForSeconds(150f);
		}
	}

	#endregion  
}
