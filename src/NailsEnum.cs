public enum NailsNum
{
    /// <summary>
    /// BIG_NAIL is 0, then nail1 to nail5 take 1 to 5.
    /// </summary>
    BIG_NAIL,
    nail1,
    nail2,
    nail3,
    nail4,
    nail5
}

// make consistency with shader!
public enum NailLayers
{
    shape,
    nailBrightness,
    nailTransTex,
    nailPeak,
    nailFullTex,
    nailColor
}
