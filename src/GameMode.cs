/// <summary>
/// Eight game modes numbered 73 through 80 rather than from zero.
/// </summary>
public enum GameMode
{
    AirPlane_Concord = 73,
    AirPlane_Boeing = 74,
    AirPlane_B2 = 75,
    Airplnae_Skyfire = 76,
    AirPlane_Search = 77,
    Classic = 78,
    Difficult = 79,
    Delivery = 80
}
