/// <summary>
/// Shows ads or more-games for a named location, each returning a bool.
/// </summary>
public interface ILocationAdsProvider
{
    bool ShowAdWithLocation(string location);
    bool ShowMoreGamesWithLocation(string location);
}
