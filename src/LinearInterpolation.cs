/*
 * The identity curve, which returns t unchanged; MathEx lists it first.
 */
using UnityEngine;

public class LinearInterpolation : IInterpolation
{
    public float Calculate(float t)
    {
        return t;
    }
}
