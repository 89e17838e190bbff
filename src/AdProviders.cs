/// <summary>
/// Provider names that the ad rotation treats specially.
/// </summary>
public static class AdProviders
{
    // Not an ad: the slot asks the player to rate the app, when the game says it may.
    public const string RateIffAvailable = "RateIffAvailable";
    // A variant that shows nothing.
    public const string Empty = "Empty";
}
