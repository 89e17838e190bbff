/*
 * The smoothstep curve 3t² − 2t³: it maps 0 to 0, 0.5 to 0.5 and 1 to 1, and is flat at both ends.
 * For example, t = 0.25 gives 0.0625 × 2.5 = 0.15625.
 */
using UnityEngine;

public class SCurveInterpolation : IInterpolation
{
    public float Calculate(float t)
    {
        return t * t * (3f - 2f * t);
    }
}
