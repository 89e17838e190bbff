/// <summary>
/// Shows a banner for a named location at a given position.
/// </summary>
public interface ILocationBannersProvider
{
    bool ShowBannerWithLocation(string location, BannerPosition bannerPosition);
}
