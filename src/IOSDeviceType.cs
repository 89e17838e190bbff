/// <summary>
/// This order differs from DeviceTypeAspect, so the two do not convert by value.
/// </summary>
public enum IOSDeviceType
{
    iphone5 = 0,
    iphone4 = 1,
    iphone3 = 2,
    ipad = 3,
    ipad3 = 4,

    // The device families the RevMob provider tells apart by model name.
    IPHONE = 5,
    IPAD = 6,
    IPOD = 7
}
