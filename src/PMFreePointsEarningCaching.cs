using UnityEngine;

/// <summary>
/// Video caching and the daily visit; they belong to the video-for-coin job.
/// </summary>
public partial class PMFreePointsEarning
{
    private void StartVideoCaching()
    {
    }

    /// <summary>
    /// One retry of the cancelled video: its provider caches it again, and the next request shows
    /// it once it is there.
    /// </summary>
    private void ManualCaching()
    {
        manualCacheCounter--;
        manualCacheInProgress = true;
        videoAdsProviders[actualVideo.provider].Cache(actualVideo.variant);
    }

    public void CheckTodayVisit()
    {
    }
}
