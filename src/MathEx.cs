/*
 * A shared table of four interpolation curves: index 0 is linear, 1 the S-curve, 2 the square root
 * and 3 the square.
 */
using UnityEngine;

public sealed class MathEx
{	
	public	static readonly IInterpolation[] interpolationMethods = new IInterpolation[] 
	{ 
		new LinearInterpolation(), 
		new SCurveInterpolation(), 
		new SquareRootInterpolation(), 
		new SquareInterpolation() 
	};
}
