public enum XMLFile
{
    /// <summary>
    /// ToString() gives iospluginmanager, the lowercase name as written.
    /// </summary>
    iospluginmanager
}
