/// <summary>
/// Banner, ad and more-games calls that each take a float percentage.
/// </summary>
public interface IPercentageAds
{
    bool ShowPercentageBanner(float percentage, BannerPosition bannerPosition);
    bool ShowPercentageAd(float percentage);
    bool ShowPercentageMoreGames(float percentage);
}
