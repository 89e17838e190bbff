public enum VideoManagerMetadata
{
    /// <summary>
    /// Passed to SetVideoManagerMetadata as the key; level is 0.
    /// </summary>
    level,
    level_name,
    score
}
