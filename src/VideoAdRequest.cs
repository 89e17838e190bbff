/*
 * Static wrapper that runs one rewarded video request through AdManager and reports the outcome as
 * completed, failed or canceled. Each flow subscribes its handlers before showing the ad, and
 * every handler removes all three, so one outcome ends the flow. ShowVideoAdCycle also shows an
 * activity view while waiting. On failure it falls back to a fullscreen ad shown regardless of the
 * finished-level counter, and when that fails too, ShowCDON is called.
 */
using System;
using UnityEngine;

public class VideoAdRequest
{
    public static event Action VideoAdCycleCompleted;
    public static event Action VideoAdCycleFailed;
    public static event Action VideoAdCycleCanceled;

    /// <summary>
    /// Shows no activity view, and a failure is reported at once as VideoAdCycleFailed with no
    /// fallback.
    /// </summary>
    public static void ShowVideoAdOnly()
    {
        AdManager.VideoAdWatchingSuccess += HandleVideoAdOnlyWatchingSuccess;
        AdManager.VideoAdWatchingCancel += HandleVideoAdOnlyWatchingCancel;
        AdManager.VideoAdWatchingFailure += HandleVideoAdOnlyWatchingFailure;

        // ShowVideoAd does nothing while the finished-level counter is 0, so no outcome arrives
        // and the handlers stay subscribed until a later ad answers. In the editor it raises
        // success at once, inside this call, which the handlers subscribed above still catch.
        AdManager.ShowVideoAd("video");
    }

    private static void HandleVideoAdOnlyWatchingSuccess()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdOnlyWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdOnlyWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdOnlyWatchingFailure;

        OnVideoAdCycleCompleted();
    }

    private static void HandleVideoAdOnlyWatchingCancel()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdOnlyWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdOnlyWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdOnlyWatchingFailure;

        OnVideoAdCycleCanceled();
    }

    private static void HandleVideoAdOnlyWatchingFailure()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdOnlyWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdOnlyWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdOnlyWatchingFailure;

        OnVideoAdCycleFailed();
    }

    /// <summary>
    /// Shows the activity view first, then subscribes before the ad, so an immediate success in the
    /// editor is still caught and the view is hidden.
    /// </summary>
    public static void ShowVideoAdCycle()
    {
        ShowWait();

        AdManager.VideoAdWatchingSuccess += HandleVideoAdWatchingSuccess;
        AdManager.VideoAdWatchingCancel += HandleVideoAdWatchingCancel;
        AdManager.VideoAdWatchingFailure += HandleVideoAdWatchingFailure;

        AdManager.ShowVideoAd("video");
    }

    private static void HandleVideoAdWatchingSuccess()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdWatchingFailure;

        HideWait();
        OnVideoAdCycleCompleted();
    }

    private static void HandleVideoAdWatchingCancel()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdWatchingFailure;

        HideWait();
        OnVideoAdCycleCanceled();
    }

    private static void HandleVideoAdWatchingFailure()
    {
        AdManager.VideoAdWatchingSuccess -= HandleVideoAdWatchingSuccess;
        AdManager.VideoAdWatchingCancel -= HandleVideoAdWatchingCancel;
        AdManager.VideoAdWatchingFailure -= HandleVideoAdWatchingFailure;

        HideWait();
        // A failure raises no cycle event here; the fullscreen fallback decides the outcome.
        ShowVideoAdAlternative();
    }

    private static void ShowWait()
    {
        EtceteraWrapper.ShowActivityView();
    }

    private static void HideWait()
    {
        EtceteraWrapper.HideActivityView();
    }

    public static void RateMeRequest()
    {
        PluginManager.Instance().ShowForcedPrompt();
    }

    /// <summary>
    /// An ended fullscreen ad completes the cycle; a failed one goes to ShowCrossPromo, which
    /// raises no outcome event.
    /// </summary>
    public static void ShowVideoAdAlternative()
    {
        AdManager.FullscreenAdEnded += HandleFullscreenAd;
        AdManager.FullscreenAdFailure += ShowCrossPromo;

        AdManager.ShowFullScreen("video_alternative", true);
    }

    private static void ShowCrossPromo()
    {
        AdManager.FullscreenAdEnded -= HandleFullscreenAd;
        AdManager.FullscreenAdFailure -= ShowCrossPromo;

        PluginManager.Instance().ShowCDON();
    }

    private static void HandleStoreWasClosedEvent(string value)
    {
        OnVideoAdCycleCompleted();
    }

    private static void HandleStoreFailToOpenEvent()
    {
        OnVideoAdCycleFailed();
    }

    private static void HandleFullscreenAd()
    {
        AdManager.FullscreenAdEnded -= HandleFullscreenAd;
        AdManager.FullscreenAdFailure -= ShowCrossPromo;

        OnVideoAdCycleCompleted();
    }

    private static void OnVideoAdCycleCompleted()
    {
        if (VideoAdCycleCompleted != null)
        {
            VideoAdCycleCompleted();
        }
    }

    private static void OnVideoAdCycleFailed()
    {
        if (VideoAdCycleFailed != null)
        {
            VideoAdCycleFailed();
        }
    }

    private static void OnVideoAdCycleCanceled()
    {
        if (VideoAdCycleCanceled != null)
        {
            VideoAdCycleCanceled();
        }
    }
}
