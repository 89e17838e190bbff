using UnityEngine;

/// <summary>
/// The caching retries of a cancelled video; the caching after a failed cache and the daily
/// visit do nothing.
/// </summary>
public partial class PMFreePointsEarning
{
    private void StartVideoCaching()
    {
    }

    /// <summary>
    /// One retry of the cancelled video: its provider caches it again and the cancel callback runs
    /// again, so the retries last while manualCacheCounter does and then the game hears the cancel;
    /// the next request shows the video once it is there.
    /// </summary>
    private void ManualCaching()
    {
        manualCacheCounter--;
        manualCacheInProgress = true;
        videoAdsProviders[actualVideo.provider].Cache(actualVideo.variant);
        OnProviderVideoWatchCancelled();
    }

    public void CheckTodayVisit()
    {
    }
}
