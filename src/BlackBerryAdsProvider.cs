/*
 * Shows BlackBerry interstitial ads through InterstitialController behind the game's ad-provider
 * interface. Initialize reads the zone ID and testing mode from the ids and asks the controller to
 * create an interstitial. The result comes back through adCreatedCallback, which sets isCached and
 * raises AdFailEvent on failure. ShowAd refuses while the provider is disabled; when it is enabled
 * but nothing is cached, ShowAd starts another creation and refuses. AdDisplayed clears the cache
 * flag, and UserClosedTheAd clears the showing flag and raises EndOfAdEvent.
 */
using System.Runtime.CompilerServices;
using System.Web;
using Parse;
using Blackberry.Mobileads;
using Blackberry.Mobileads.Model;
using Blackberry.Mobileads.Listener;
using P31;
using Blackberry.Mobileads.Controller;
using Blackberry.Mobileads.Impl;
using Blackberry.Mobileads.Utils;
using Blackberry.Mobileads.Core.AdTransport;
using UnityEngine;

public class BlackBerryAdsProvider : MonoBehaviour, IAdsProvider
{

    #region Events

    /// <summary>
    /// Each event's private delegate sits just above it; the On... helpers raise a delegate only
    /// when a handler is attached.
    /// </summary>
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { falseBackFromBackgroundEvent += value; }
        remove { falseBackFromBackgroundEvent -= value; }
    }
    private AdAction providerMakePauseEvent;
    public event AdAction ProviderMakePauseEvent
    {
        add { providerMakePauseEvent += value; }
        remove { providerMakePauseEvent -= value; }
    }
    private AdAction adFailEvent;
    public event AdAction AdFailEvent
    {
        add { adFailEvent += value; }
        remove { adFailEvent -= value; }
    }
    private AdAction endOfAdEvent;
    public event AdAction EndOfAdEvent
    {
        add { endOfAdEvent += value; }
        remove { endOfAdEvent -= value; }
    }
    private AdAction endOfMoreGamesEvent;
    public event AdAction EndOfMoreGamesEvent
    {
        add { endOfMoreGamesEvent += value; }
        remove { endOfMoreGamesEvent -= value; }
    }
    private AdAction bannerHideEvent;
    public event AdAction BannerHideEvent
    {
        add { bannerHideEvent += value; }
        remove { bannerHideEvent -= value; }
    }
    private AdAction bannerIsNotShownEvent;
    public event AdAction BannerIsNotShownEvent
    {
        add { bannerIsNotShownEvent += value; }
        remove { bannerIsNotShownEvent -= value; }
    }

    #endregion
    /// <summary>
    /// Public fields that can be set in the Unity inspector; the zone ID default is a literal
    /// string that the "zone" id replaces.
    /// </summary>
    public bool BlackBerryTestingMode = false;
    public string BlackBerryZoneID = "YOUR_BLACKBERRY_ZONE_ID";

    #region Event Callbacks

    private void OnFalseBackFromBackground()
    {
        if (falseBackFromBackgroundEvent != null)
            falseBackFromBackgroundEvent();
    }

    private void OnAdFail()
    {
        if (adFailEvent != null)
            adFailEvent();
    }

    private void OnEndOfAd()
    {
        if (endOfAdEvent != null)
            endOfAdEvent();
    }

    private void OnEndOfMoreGames()
    {
        if (endOfMoreGamesEvent != null)
            endOfMoreGamesEvent();
    }

    private void OnBannerHide()
    {
        if (bannerHideEvent != null)
            bannerHideEvent();
    }

    private void OnBannerNotShown()
    {
        if (bannerIsNotShownEvent != null)
            bannerIsNotShownEvent();
    }

    #endregion

    /// <summary>
    /// Changed through IsProviderEnable; while false, ShowAd refuses every type.
    /// </summary>
    private bool isProviderEnable;
    private bool isAdShow;
    private bool isBannerShow;
    private string adStatus;

    #region RevMob Callback

    public void AdDidReceive(string revMobAdType)
    {
    }

    public void AdDidFail(string revMobAdType)
    {
    }

    public void AdDisplayed(string revMobAdType)
    {
        // A displayed interstitial no longer counts as cached, so the next ShowAd starts a new
        // creation instead of showing.
        isCached = false;
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
    }

    public void UserClosedTheAd(string revMobAdType)
    {
        // The flag is cleared before EndOfAdEvent fires, so handlers see IsAdShowed as false.
        isAdShow = false;
        OnEndOfAd();
    }

    public void InstallDidReceive(string message)
    {
    }

    public void InstallDidFail(string message)
    {
    }
    #endregion

    #region IAdsProvider methods

    public void Initialize(Transform parent, string[] ids)
    {
        // Reparents this component's object under the given parent before the ids are read.
        transform.parent = parent;
        Initialize(ids);
    }

    private bool isCached;

    /// <summary>
    /// Passed to InterstitialController.Create. The success flag becomes the cache flag, so a
    /// failed creation leaves isCached false and raises AdFailEvent, while a success raises
    /// nothing.
    /// </summary>
    private void adCreatedCallback(bool succeeded)
    {
        isCached = succeeded;
        if (!succeeded)
            OnAdFail();
    }

    /// <summary>
    /// ids: the provider's name, then name/value pairs: "zone", Z (the BlackBerry zone ID) and
    /// "testing", "true" or "false" (the testing mode).
    /// </summary>
    public void Initialize(string[] ids)
    {
        // ids[0] is skipped, pairs are read from index 1, and names match in any case. For {"bb",
        // "Zone", "Z", "testing", "TRUE"} the zone becomes Z and testing mode true; a testing
        // value other than "true" in any case sets it false, and a name with no value after it is
        // ignored.
        for (int i = 1; i + 1 < ids.Length; i += 2)
        {
            if (ids[i].ToLower().Equals("zone"))
                BlackBerryZoneID = ids[i + 1];
            if (ids[i].ToLower().Equals("testing"))
                BlackBerryTestingMode = ids[i + 1].ToLower().Equals("true");
        }
        // Creation uses the values just read, so a zone ID that the ids do not give keeps the
        // inspector value.
        InterstitialController.Create(BlackBerryZoneID, BlackBerryTestingMode, gameObject.name, adCreatedCallback);
    }

    public bool IsProviderEnable
    {
        get { return isProviderEnable; }
        set { isProviderEnable = value; }
    }

    public bool IsCached
    {
        get { return isCached; }
    }

    public bool IsAdShowed
    {
        get { return isAdShow; }
    }

    public bool IsBannerShowed
    {
        get { return isBannerShow; }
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
    /// Shows the created interstitial; without one a new one is created and the request is not
    /// taken.
    /// </summary>
    public bool ShowAd(AdType type)
    {
        // The enable flag and the type are checked first, so a refused request never starts a
        // creation.
        if (!isProviderEnable || type != AdType.fullscreen)
            return false;
        if (!isCached)
        {
            // Uses the zone and testing mode that Initialize settled on; the result arrives later
            // through adCreatedCallback, and until then this request stays refused.
            InterstitialController.Create(BlackBerryZoneID, BlackBerryTestingMode, gameObject.name, adCreatedCallback);
            return false;
        }
        InterstitialController.Show();
        isAdShow = true;
        return true;
    }

    // The BlackBerry ads here have no more games and no banner call, so these requests are not
    // taken.
    public bool ShowMoreGames()
    {
        return false;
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
}
