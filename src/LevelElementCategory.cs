public enum LevelElementCategory
{
    /// <summary>
    /// None is 0 and the default; Unity serializes enum fields by number, so new categories belong
    /// at the end.
    /// </summary>
    None,

    Construction,
    Military,
    Desert,
    Universal,
    Buildings,
    ShoppingMall,
    City,
    Docks,
    AirPort,
    ExtremeCrates,
    ExtremeStreet,
    Arab,
    RoadSigns,
    Venice,
    Drift,
    Roof,
    DrivingTest,
    AircraftCarrier,
    CityEnvironment,
    IslandCargo,
    IslandNavy,
    IslandMarina,
    UniversalBoats,
    CityRoundabout,
    Emergency,
    Farm,
    Titanic,
    GermanVillage,
    AirPlaneLand
}
