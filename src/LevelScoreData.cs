using System;

/// <summary>
/// Plain per-level record, serialized into the score files.
/// </summary>
[Serializable]
public class LevelScoreData
{
    public LevelState levelState;

    public int levelIndex;
    public int scoreFinal;

    public int starCount;

    public float time;

    /// <summary>
    /// The record as read from a score file; false where its state is no LevelState.
    /// </summary>
    public bool GetLevelScoreData(out LevelScoreData levelScoreData)
    {
        levelScoreData = this;
        return Enum.IsDefined(typeof(LevelState), levelState);
    }
}
