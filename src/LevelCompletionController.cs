using System;

/// <summary>
/// Raises the moment the game manager of a level scene has loaded.
/// </summary>
public static class LevelCompletionController
{
    public static event Action GameManagerLoadedEvent;

    public static void OnGameManagerLoaded()
    {
        if (GameManagerLoadedEvent != null)
            GameManagerLoadedEvent();
    }
}
