using UnityEngine;

/// <summary>
/// The social screens' UI: a provider hides its unlock progress indicator once its answer comes.
/// </summary>
public class SocialUIManager
{
    private static readonly SocialUIManager instance = new SocialUIManager();

    public static SocialUIManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// The game draws no such indicator, so hiding it is only logged.
    /// </summary>
    public void HideUnlockProgressIndicator(SocialProviderTypes provider)
    {
        Debug.Log("SocialUIManager: unlock progress indicator of " + provider + " hidden");
    }
}
