/// <summary>
/// Seven named ad variants, numbered 0 to 6 in declaration order.
/// </summary>
public enum AdVariant
{
    standard = 0,
    background = 1,
    main_menu = 2,
    DEFAULT = 3,
    ALWAYS_VIDEO = 4,
    OFFER_WALL = 5,
    ALWAYS_VIDEO_UNTIL_OFFER_WALL = 6
}
