/// <summary>
/// Two kinds of ad, fullscreen as 0 and small as 1.
/// </summary>
public enum AdType
{
    fullscreen = 0,
    small = 1
}
