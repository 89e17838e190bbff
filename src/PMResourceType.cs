public enum PMResourceType
{
    /// <summary>
    /// bubbles is 0 and resources 1; ResourceLoaded passes this type.
    /// </summary>
    bubbles,
    resources
}
