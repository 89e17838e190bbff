/// <summary>
/// Where the count of golden scores is kept.
/// </summary>
public static class ScoreEvaluator
{
	public const string goldenScoresKey = "golden_scores";
}
