using UnityEngine;

/// <summary>
/// Video caching and the daily visit; they belong to the video-for-coin job.
/// </summary>
public partial class PMFreePointsEarning
{
    private void StartVideoCaching()
    {
    }

    private void ManualCaching()
    {
    }

    public void CheckTodayVisit()
    {
    }
}
