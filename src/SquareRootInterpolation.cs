/*
 * Takes the square root of t, so the curve starts quickly: t = 0.25 gives 0.5, and a negative t
 * gives NaN.
 */
using UnityEngine;

public class SquareRootInterpolation : IInterpolation
{
    public float Calculate(float t)
    {
        return Mathf.Sqrt(t);
    }
}
