public enum SpecialLevelElementType
{
    /// <summary>
    /// The only member, value 0, so default(SpecialLevelElementType) equals VehiclePlacementStart.
    /// </summary>
    VehiclePlacementStart
}
