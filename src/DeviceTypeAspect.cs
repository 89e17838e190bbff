/// <summary>
/// Three device aspect groups, ipad, iphone4 and iphone5, numbered 0 to 2.
/// </summary>
public enum DeviceTypeAspect
{
    ipad = 0,
    iphone4 = 1,
    iphone5 = 2
}
