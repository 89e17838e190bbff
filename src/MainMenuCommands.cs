/*
 * Two press commands that set the game mode or vehicle type in the level settings and save its
 * enum number under the GameMode or CarType pref at once.
 */
using Settings;
using UnityEngine;

public class SetGameModeCommand : ButtonCommand
{
    public GameMode gameMode;

    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        GameSettings.Instance.levelSettings.GameMode = gameMode;
        // Stored as the enum's int value, so reordering the enum changes what a saved number
        // means.
        PlayerPrefs.SetInt(PrefNamesInt.GameMode.ToString(), (int)gameMode);
        PlayerPrefs.Save();
    }
    #endregion
}

public class SetVehicleTypeCommand : ButtonCommand
{
    public VehicleType vehicleType;

    #region ButtondCommand

    protected override void HandlePressed(Button button)
    {
        GameSettings.Instance.levelSettings.VehicleType = vehicleType;
        PlayerPrefs.SetInt(PrefNamesInt.CarType.ToString(), (int)vehicleType);
        PlayerPrefs.Save();
    }
    #endregion
}
