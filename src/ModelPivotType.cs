/// <summary>
/// Define pivots identifiers, used in PlaneModelPivot and PlaneModelParam.
/// Pivots is part of a plane model which rotate during turns.
/// </summary>
public enum ModelPivotType
{
	/// <summary>
	/// Values run 0 to 3 in declaration order.
	/// </summary>
	PivotLAileron,
	PivotRAileron,
	PivotRudder,
	PivotStabilator
};
