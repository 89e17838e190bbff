using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Adapter that reports ad, rewarded-video and offer-wall outcomes to the game through events;
/// Initialize, ShowVideoForCoin and CacheVideoForCoin do nothing here.
/// </summary>
public class IOSTapjoyProvider : MonoBehaviour, IAdsProvider, IOfferWallProvider, IVideoAds
{
    private bool isProviderEnable;
    private bool isVideoDisplayed;
    private bool isOfferWallDisplayed;
    private int spentPoints;
    private bool cache;
    private AdAction endOfAd;
    private AdAction providerMakePause;
    private AdAction adFail;
    private AdAction bannerHide;
    private AdAction endOfMoreGames;
    private AdAction bannerIsNotShown;
    private AdAction falseBackFromBackground;
    private AdActionInt videoWatchedWithSuccess;
    private AdAction failWhileVideoCaching;
    private AdAction videoWatchingCaneceled;
    private AdAction failWhileWathchingVideo;
    private AdAction successWhileVideoCaching;
    private AdActionInt endOfOfferWall;
    private AdAction failWhileOfferWall;

    /// <summary>
    /// Every event accessor is Synchronized, so subscribing and unsubscribing are serialized on
    /// this instance; raising the events is not locked.
    /// </summary>
    public event AdAction FalseBackFromBackgroundEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.falseBackFromBackground += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.falseBackFromBackground -= value;
        }
    }

    public event AdAction ProviderMakePauseEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.providerMakePause += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.providerMakePause -= value;
        }
    }

    public event AdAction AdFailEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.adFail += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.adFail -= value;
        }
    }

    public event AdAction EndOfAdEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfAd += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfAd -= value;
        }
    }

    public event AdAction EndOfMoreGamesEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfMoreGames += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfMoreGames -= value;
        }
    }

    public event AdAction BannerHideEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.bannerHide += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.bannerHide -= value;
        }
    }

    public event AdAction BannerIsNotShownEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.bannerIsNotShown += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.bannerIsNotShown -= value;
        }
    }

    public event AdActionInt VideoWatchedWithSuccessEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.videoWatchedWithSuccess += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.videoWatchedWithSuccess -= value;
        }
    }

    public event AdAction FailWhileWathchingVideoEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileWathchingVideo += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileWathchingVideo -= value;
        }
    }

    public event AdAction FailWhileVideoCachingEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileVideoCaching += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileVideoCaching -= value;
        }
    }

    public event AdAction SuccessWhileVideoCachingEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.successWhileVideoCaching += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.successWhileVideoCaching -= value;
        }
    }

    public event AdAction VideoWatchingCaneceledEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.videoWatchingCaneceled += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.videoWatchingCaneceled -= value;
        }
    }

    public event AdActionInt EndOfOfferWallEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.endOfOfferWall += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.endOfOfferWall -= value;
        }
    }

    public event AdAction FailWhileOfferWallEvent
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            this.failWhileOfferWall += value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            this.failWhileOfferWall -= value;
        }
    }

    /// <summary>
    /// Each On* raiser checks for null first because invoking a delegate with no subscribers throws
    /// NullReferenceException.
    /// </summary>
    private void OnEndOfAd()
    {
        if (this.endOfAd != null)
        {
            this.endOfAd();
        }
    }

    private void OnAdFail()
    {
        if (this.adFail != null)
        {
            this.adFail();
        }
    }

    private void OnEndOfMoreGames()
    {
        if (this.endOfMoreGames != null)
        {
            this.endOfMoreGames();
        }
    }

    private void OnBannerHide()
    {
        if (this.bannerHide != null)
        {
            this.bannerHide();
        }
    }

    private void OnBannerNotShown()
    {
        if (this.bannerIsNotShown != null)
        {
            this.bannerIsNotShown();
        }
    }

    private void OnFalseBackFromBackground()
    {
        if (this.falseBackFromBackground != null)
        {
            this.falseBackFromBackground();
        }
    }

    /// <summary>
    /// A failed point fetch is only logged; unlike the spend callbacks it leaves the unlock
    /// progress indicator showing.
    /// </summary>
    private void OnReceiveTapPointsFailed()
    {
        QL.Log(" OnReceiveTapPointsFailed ");
    }

    /// <summary>
    /// Points and currency values are logged but not forwarded to any event; the only side effect
    /// is hiding the unlock progress indicator.
    /// </summary>
    private void OnTapPointsReceived(int points, string currencyId, string currencyName)
    {
        QL.Log(" OnTapPointsReceived Poins: " + points + " currencyId: '" + currencyId + "' currencyName: '" + currencyName + "' ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    private void OnSpendTapPointsFailed()
    {
        QL.Log(" OnSpendTapPointsFailed ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    /// <summary>
    /// The remaining balance in leftPoints is not stored; spentPoints is never updated here.
    /// </summary>
    private void OnTapPointsSpent(int leftPoints)
    {
        QL.Log(" OnTapPointsSpent ");
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    public void Initialize(Transform parent, string[] ids)
    {
    }

    public void Initialize(string[] ids)
    {
    }

    /// <summary>
    /// Write-only property; nothing in this class reads isProviderEnable back.
    /// </summary>
    public bool IsProviderEnable
    {
        set
        {
            this.isProviderEnable = value;
        }
    }

    private void OnVideoWatchingCaneceled()
    {
        if (this.videoWatchingCaneceled != null)
        {
            this.videoWatchingCaneceled();
        }
    }

    /// <summary>
    /// Subscribers get the points first, and the progress indicator is hidden afterwards even when
    /// no one listens, so the UI never stays stuck on a success.
    /// </summary>
    private void OnVideoWatchedWithSuccess(int points)
    {
        if (this.videoWatchedWithSuccess != null)
        {
            this.videoWatchedWithSuccess(points);
        }
        SocialUIManager.Instance.HideUnlockProgressIndicator(SocialProviderTypes.TapJoy);
    }

    private void OnFailWhileWathchingVideo()
    {
        if (this.failWhileWathchingVideo != null)
        {
            this.failWhileWathchingVideo();
        }
    }

    private void OnFailWhileVideoCaching()
    {
        if (this.failWhileVideoCaching != null)
        {
            this.failWhileVideoCaching();
        }
    }

    private void OnSuccessWhileVideoCaching()
    {
        if (this.successWhileVideoCaching != null)
        {
            this.successWhileVideoCaching();
        }
    }

    public void CacheVideoForCoin()
    {
    }

    public void ShowVideoForCoin()
    {
    }

    /// <summary>
    /// Unity calls this with pause false on resume; ProviderMakePauseEvent fires only then, never
    /// when the app goes to the background.
    /// </summary>
    public void OnApplicationPause(bool pause)
    {
        if ((!pause) && (this.providerMakePause != null))
        {
            this.providerMakePause();
        }
    }

    /// <summary>
    /// The points value passes through unchanged, so zero or negative amounts reach subscribers as
    /// given.
    /// </summary>
    private void OnEndOfOfferWall(int points)
    {
        if (this.endOfOfferWall != null)
        {
            this.endOfOfferWall(points);
        }
    }

    private void OnFailWhileOfferWall()
    {
        if (this.failWhileOfferWall != null)
        {
            this.failWhileOfferWall();
        }
    }

    /// <summary>
    /// Only logs; neither EndOfOfferWallEvent nor FailWhileOfferWallEvent fires from this call.
    /// </summary>
    public void ShowOfferWall()
    {
        QL.Log(" ShowOfferWall ");
    }
}
