public enum PMResourceType
{
    BubbleIcon,
    StandardTexture,
    BackgroundTexture,
    Unknown
}
