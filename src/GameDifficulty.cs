/// <summary>
/// Four difficulty levels, Normal, Kids, Fun and Baby, numbered 0 to 3.
/// </summary>
public enum GameDifficulty
{
    Normal = 0,
    Kids = 1,
    Fun = 2,
    Baby = 3
}
