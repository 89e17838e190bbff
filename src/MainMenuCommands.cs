/// <summary>
/// Chooses the game mode on press.
/// </summary>
public class SetGameModeCommand : ButtonCommand
{
    public GameMode gameMode;

    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}

/// <summary>
/// Chooses the vehicle type on press.
/// </summary>
public class SetVehicleTypeCommand : ButtonCommand
{
    public VehicleType vehicleType;

    #region ButtondCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
}
