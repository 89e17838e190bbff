/// <summary>
/// The store an Android build sells through and the platform names of the config blocks in data.xml.
/// The lowercased names are the keys the config is matched with.
/// </summary>
public static class Config
{
    public enum StoreType
    {
        GOOGLE,
        SAMSUGN,
        AMAZON
    }

    public enum Platform
    {
        ios,
        android,
        wp
    }
}
