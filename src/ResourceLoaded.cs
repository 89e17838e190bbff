/// <summary>
/// Handlers get PMResourceType, not PMNResourceType; the two enums are separate types.
/// </summary>
public delegate void ResourceLoaded(PMResourceType type, string tag);
