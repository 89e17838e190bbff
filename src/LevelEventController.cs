using System;

/// <summary>
/// Level events that scripts follow without knowing who raises them.
/// </summary>
public static class LevelEventController
{
    public static event Action levelLoaded;

    public static void OnLevelLoaded()
    {
        if (levelLoaded != null)
            levelLoaded();
    }
}
