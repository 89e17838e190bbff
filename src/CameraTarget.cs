/// <summary>
/// Seven camera aim points: the cabin, the trailer and five sensor positions.
/// </summary>
public enum CameraTarget
{
    Cabin = 0,
    Trailer = 1,
    SensorCenter = 2,
    SensorFront = 3,
    SensorBack = 4,
    SensorLeft = 5,
    SensorRight = 6
}
