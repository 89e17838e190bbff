/// <summary>
/// Four camera modes: Outside, Cabin, TopType and FreeType, numbered 0 to 3.
/// </summary>
public enum CameraType
{
    Outside = 0,
    Cabin = 1,
    TopType = 2,
    FreeType = 3
}
