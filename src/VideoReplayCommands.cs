using UnityEngine;

/// <summary>
/// Plays the last recorded video of the game.
/// </summary>
public class PlayLastVideoCommand : ButtonCommand
{
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        VideoReplayManager.Instance.PlayLastVideo();
    }
    #endregion
}

/// <summary>
/// Shares the last recorded video of the game.
/// </summary>
public class ShareLastVideoCommand : ButtonCommand
{
    #region ButtonCommand
    protected override void HandlePressed(Button button)
    {
        VideoReplayManager.Instance.ShareLastVideo();
    }
    #endregion
}
