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
    up_right = 5,

    // The names the Android providers use for the same places.
    Bottom_Left = bottom_left,
    Bottom_Center = bottom_center,
    Bottom_Right = bottom_right,
    Top_Left = up_left,
    Top_Center = up_center,
    Top_Right = up_right
}
