/// <summary>
/// The tags of the ad networks in the ad sequences.
/// </summary>
public static class ProvidersTagMapper
{
    public const string MAX = "max";
}
