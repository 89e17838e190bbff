public enum PrefNamesEditor
{
    /// <summary>
    /// The only name, so it has value 0.
    /// </summary>
    GameSettings
}
