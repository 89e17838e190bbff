/*
 * Contract for an ad provider: events for failures, ad ends and banner changes; flags for caching,
 * display and enablement; methods to initialize from ids and to show ads, more-games or banners.
 */
using UnityEngine;

public interface IAdsProvider
{
    event AdAction FalseBackFromBackgroundEvent;
    event AdAction AdFailEvent;
    event AdAction EndOfAdEvent;
    event AdAction EndOfMoreGamesEvent;
    event AdAction BannerHideEvent;
    event AdAction BannerIsNotShownEvent;

    bool IsCached { get; }
    bool IsAdShowed { get; }
    bool IsBannerShowed { get; }
    bool IsProviderEnable { get; set; }

    void Initialize(Transform parent, string[] ids);
    void Initialize(string[] ids);
    AdType[] GetAdTypes();
    bool ShowAd();
    bool ShowAd(AdType type);
    bool ShowMoreGames();
    bool ShowBanner(BannerPosition bannerPosition);
    bool HideBanner();
}
