/// <summary>
/// Each call takes a percentage value with its request.
/// </summary>
public interface IPercentageAds
{
    bool ShowPercentageBanner(float percentage, BannerPosition bannerPosition);
    bool ShowPercentageAd(float percentage);
    bool ShowPercentageMoreGames(float percentage);
}
