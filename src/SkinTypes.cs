public enum SkinTypes
{
    /// <summary>
    /// Zero-based: type1 is 0 and type5 is 4, one less than the name.
    /// </summary>
    type1, 
    type2,
    type3,
    type4,
    type5
}
