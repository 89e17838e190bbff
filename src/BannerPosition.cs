/// <summary>
/// Values 0 to 2 are the bottom edge and 3 to 5 the top.
/// </summary>
public enum BannerPosition
{
    bottom_left = 0,
    bottom_center = 1,
    bottom_right = 2,
    up_left = 3,
    up_center = 4,
    up_right = 5
}
