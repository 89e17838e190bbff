// Stand-in for the records of the Prime31 Game Center plugin (a game service, not rebuilt): a
// score and an achievement as Game Center hands them back. The Game Center calls themselves are
// the device's native functions, which this build does not load.
public class GameCenterScore
{
	public long value;
	public string leaderboardId;

	public long GetValue() { return value; }
	public string GetLeaderboardID() { return leaderboardId; }
}

public class GameCenterAchievement
{
	public string Identifier;
	public float PercentComplete;
}
