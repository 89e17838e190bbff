/// <summary>
/// Define pivots identifiers, used in PlaneModelPivot and PlaneModelParam.
/// Pivots is part of a plane model which rotate during turns.
/// </summary>
public enum ModelPivotType
{
	PivotLAileron,
	PivotRAileron,
	PivotRudder,
	PivotStabilator
};
