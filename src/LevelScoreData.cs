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
}
