/// <summary>
/// Two collider categories, wheels as 0 and airPlane as 1.
/// </summary>
public enum ColliderTypes
{
    wheels = 0,
    airPlane = 1
}
