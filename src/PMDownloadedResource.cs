/// <summary>
/// A struct, so copies are independent; changing tryCount on a copy leaves the stored element
/// unchanged.
/// </summary>
public struct PMDownloadedResource
{
    public PMNResourceType type;
    public string tag;
    public string url;
    public int tryCount;
    public UnityEngine.WWW www;
}
