public enum LeaderboardTimeScope
{
    /// <summary>
    /// all is 0, so default(LeaderboardTimeScope) equals all.
    /// </summary>
    all,
    today,
    week,
}
