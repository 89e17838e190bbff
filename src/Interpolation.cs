public enum Interpolation
{
    /// <summary>
    /// Linear is value 0, so a default-initialized field uses it.
    /// </summary>
    Linear,
    SCurve,
    Square,
    SquareRoot
}
