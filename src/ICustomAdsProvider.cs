/// <summary>
/// Custom ads are prepared, checked and shown, either by default or per location string;
/// preparation events carry a string, and show events carry nothing.
/// </summary>
public interface ICustomAdsProvider
{
    event AdActionString CompletePrepareCustomAdEvent;
    event AdActionString FailPrepareCustomAdEvent;
    event AdAction CompleteShowCustomAdEvent;
    event AdAction FailShowCustomAdEvent;

    bool PrepareCustomAd();
    bool HavePreparedCustomAd();
    bool ShowCustomAd();
    bool PrepareCustomAd(string location);
    bool HavePreparedCustomAd(string location);
    bool ShowCustomAd(string location);
}
