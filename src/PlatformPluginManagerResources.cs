using System.Collections.Generic;

/// <summary>
/// The downloadable resources of the config (the ad and promo images): under each tag, the URL it
/// is downloaded from.
/// </summary>
public abstract partial class PlatformPluginManager
{
    /// <summary>
    /// Downloads the resources, caches them on disk and hands them to the subscribers of its events.
    /// </summary>
    private PMNewResourceManager resourceManager;

    /// <summary>
    /// Each resource of the config is added by its tag and URL and asked for, so that its
    /// subscribers get it, downloaded or read from the cache.
    /// </summary>
    private void ReadResources()
    {
        PMXmlValue entries;
        if (!localXML.TryGetValue("resources", out entries))
            return;
        if (resourceManager == null)
            resourceManager = CreateProvider<PMNewResourceManager>();
        foreach (KeyValuePair<string, PMXmlValue> pair in Main.Map(entries))
        {
            PMNewResourceManager.AddResourceFromInternet(PMNResourceType.Texture, pair.Key, pair.Value.ToString(), false);
            PMNewResourceManager.LoadResource(pair.Key);
        }
    }
}
