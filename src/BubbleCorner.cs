/// <summary>
/// Four corners, left or right paired with top or bottom, numbered 0 to 3.
/// </summary>
public enum BubbleCorner
{
    left_top = 0,
    left_bottom = 1,
    right_top = 2,
    right_bottom = 3
}
