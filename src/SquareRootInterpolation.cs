using UnityEngine;

/// <summary>
/// MathEx keeps the shared instance at index 2 of interpolationMethods.
/// </summary>
public class SquareRootInterpolation : IInterpolation
{
}
