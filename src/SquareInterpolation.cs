/*
 * Squares t, so the curve starts slowly: t = 0.5 gives 0.25, and 0 and 1 map to themselves.
 */
using UnityEngine;

public class SquareInterpolation : IInterpolation
{
    public float Calculate(float t)
    {
        return t * t;
    }
}
