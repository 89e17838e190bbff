/// <summary>
/// How a run ended: Finished as 0, Crashed as 1.
/// </summary>
public enum GameResult
{
    Finished = 0,
    Crashed = 1
}
