/// <summary>
/// Contract with one call for closing the ad currently showing.
/// </summary>
public interface IKillShowedAd
{
    void KillShowedAd();
}
