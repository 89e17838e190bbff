/// <summary>
/// Two layout directions, Horizontal as 0 and Vertical as 1.
/// </summary>
public enum Alignment
{
    Horizontal = 0,
    Vertical = 1
}
