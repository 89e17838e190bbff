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

/// <summary>
/// Ad provider built on the BlackBerry Mobile Ads library.
/// </summary>
public class BlackBerryAdsProvider : MonoBehaviour, IAdsProvider
{

    #region Events

    /// <summary>
    /// Each event has a private backing delegate, but the add and remove accessors are empty, so
    /// subscribers are dropped.
    /// </summary>
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { }
        remove { }
    }
    private AdAction providerMakePauseEvent;
    public event AdAction ProviderMakePauseEvent
    {
        add { }
        remove { }
    }
    private AdAction adFailEvent;
    public event AdAction AdFailEvent
    {
        add { }
        remove { }
    }
    private AdAction endOfAdEvent;
    public event AdAction EndOfAdEvent
    {
        add { }
        remove { }
    }
    private AdAction endOfMoreGamesEvent;
    public event AdAction EndOfMoreGamesEvent
    {
        add { }
        remove { }
    }
    private AdAction bannerHideEvent;
    public event AdAction BannerHideEvent
    {
        add { }
        remove { }
    }
    private AdAction bannerIsNotShownEvent;
    public event AdAction BannerIsNotShownEvent
    {
        add { }
        remove { }
    }

    #endregion
    /// <summary>
    /// Public fields that can be set in the Unity inspector; the zone ID default is a literal
    /// string that has to be replaced.
    /// </summary>
    public bool BlackBerryTestingMode = false;
    public string BlackBerryZoneID = "YOUR_BLACKBERRY_ZONE_ID";

    #region Event Callbacks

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

    #endregion

    private bool isProviderEnable;
    private bool isAdShow;
    private bool isBannerShow;
    /// <summary>
    /// Status kept as a string rather than a flag.
    /// </summary>
    private string adStatus;

    #region RevMob Callback

    /// <summary>
    /// Methods with RevMob callback signatures, although this class does not declare
    /// IRevMobListener.
    /// </summary>
    public void AdDidReceive(string revMobAdType)
    {
    }

    public void AdDidFail(string revMobAdType)
    {
    }

    public void AdDisplayed(string revMobAdType)
    {
    }

    public void UserClickedInTheAd(string revMobAdType)
    {
    }

    public void UserClosedTheAd(string revMobAdType)
    {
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
    }

    private bool isCached;

    /// <summary>
    /// Creation callback that receives whether the ad was created.
    /// </summary>
    private void adCreatedCallback(bool succeeded)
    {
    }

    public void Initialize(string[] ids)
    {
    }

    /// <summary>
    /// Write-only property whose setter body is empty.
    /// </summary>
    public bool IsProviderEnable
    {
        set { }
    }

    #endregion
}
