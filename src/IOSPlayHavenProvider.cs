/// <summary>
/// PlayHaven's placements on iOS for the cross-promotion adapter: the calls into the PlayHaven SDK,
/// which answers the adapter's object, named when it is made.
/// </summary>
public class IOSPlayHavenProvider
{
    public IOSPlayHavenProvider(string objectName)
    {
        PlayHavenBinding.Init(objectName);
    }

    public void CacheInterstitial(string placement)
    {
        PlayHavenBinding.CacheInterstitial(placement);
    }

    public void ShowInterstitial(string placement)
    {
        PlayHavenBinding.ShowInterstitial(placement);
    }

    public void ShowMoreGames(string placement)
    {
        PlayHavenBinding.ShowMoreGames(placement);
    }
}
