/// <summary>
/// Values are explicit so stored numbers stay fixed.
/// </summary>
public enum AdVariant
{
    standard = 0,
    background = 1,
    main_menu = 2
}
