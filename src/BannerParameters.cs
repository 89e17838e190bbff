using UnityEngine;

/// <summary>
/// One banner request: where it goes, the size the game suggests, and the ad that shows it.
/// </summary>
public class BannerParameters
{
    public BannerPosition position;
    public Vector2 suggestedSize;
    public bool showOnlyInSuggestedSize;
    public Ad ad;

    public BannerParameters(BannerPosition position, Vector2 suggestedSize, bool showOnlyInSuggestedSize)
    {
        this.position = position;
        this.suggestedSize = suggestedSize;
        this.showOnlyInSuggestedSize = showOnlyInSuggestedSize;
    }
}
