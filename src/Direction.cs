/// <summary>
/// Direction as a sign, +1 or −1, so a cast to int gives a multiplier.
/// </summary>
public enum Direction
{
    Increasing = 1,
    Decreasing = -1
}
