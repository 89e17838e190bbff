using System;

/// <summary>
/// Level events that scripts follow without knowing who raises them.
/// </summary>
public static class LevelEventController
{
    public static event Action levelLoaded;
    public static event Action VehicleLoaded;
    public static event Action GameFinished;

    public static void OnLevelLoaded()
    {
        if (levelLoaded != null)
            levelLoaded();
    }

    public static void OnVehicleLoaded()
    {
        if (VehicleLoaded != null)
            VehicleLoaded();
    }

    public static void OnGameFinished()
    {
        if (GameFinished != null)
            GameFinished();
    }
}
