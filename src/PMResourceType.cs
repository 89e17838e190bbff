public enum PMResourceType
{
    /// <summary>
    /// BubbleIcon is 0 and StandardTexture 1; ResourceLoaded passes this type.
    /// </summary>
    BubbleIcon,
    StandardTexture,
    BackgroundTexture,
    Unknown
}
