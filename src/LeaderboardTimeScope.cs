public enum LeaderboardTimeScope
{
    all,
    today,
    week,
}
