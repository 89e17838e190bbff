public enum SpecialLevelElementType
{
    VehiclePlacementStart
}
