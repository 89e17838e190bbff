public struct PMDownloadedResource
{
    public PMNResourceType type;
    public string tag;
    public string url;
    public int tryCount;
    public UnityEngine.WWW www;
}
