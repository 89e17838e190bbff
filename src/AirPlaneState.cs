/// <summary>
/// Four airplane states: speeding up or down, either in the air or respawning on land.
/// </summary>
public enum AirPlaneState
{
    inAirSpeedUp = 0,
    inAirSpeedDown = 1,
    onLandRespawnSpeedUp = 2,
    onLandRespawnSpeedDown = 3
}
