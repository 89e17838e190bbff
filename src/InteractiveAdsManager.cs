/*
 * Keeps the interactive ads by provider tag and shows them in the order of a sequence read from
 * the player prefs. Initialize builds the table, which holds only the bubbles ad, initializes each
 * ad under the given parent and then reads the sequence. ShowInteractive starts the ad named by an
 * entry's provider tag and remembers the entry; HideInteractive ends that ad and forgets the
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;
public class InteractiveAdsManager : MonoBehaviour
{
    private Camera myCamera;

    private Dictionary<string, IInteractiveAd> interactiveAds;
    private AdSequenceReader interactiveAdsSequence;
    private Ad actualAd;


    #region Events
    private AdActionString interactiveAdWasFinishedEvent;
    public event AdActionString InteractiveAdWasFinishedEvent
    {
        add { }
        remove { }
    }
    #endregion

    #region Event Callbacks

    private void OnInteractiveAdWasFinished()
    {

    }

    #endregion

    public void Initialize(Transform parent)
    {
        interactiveAds = new Dictionary<string, IInteractiveAd>();
        InitInteractiveAds();
        foreach (IInteractiveAd ad in interactiveAds.Values)
            ad.Init(parent);
        ReadInteractiveAdsSequnece();
    }

    private void InitInteractiveAds()
    {
        interactiveAds.Add("bubbles", new GameObject("IABubbles").AddComponent<IABubbles>());
    }

    private void ReadInteractiveAdsSequnece()
    {
        interactiveAdsSequence = new AdSequenceReader(PlayerPrefs.GetString("interactiveAdsSequence"));
    }

    public void EndInteractiveAd()
    {
    }

    private void FinishActualAd()
    {
        // A shown ad is required first: with actualAd null, reading its provider throws.
        interactiveAds[actualAd.provider].EndAd();
        actualAd = null;
    }

    /// <summary>
    /// Shows the next interactive ad of the sequence; false when it does not start.
    /// </summary>
    public bool ShowInteractive()
    {
        // The entry from GetAd is kept for HideInteractive; its provider tag must be a key of
        // interactiveAds, such as "bubbles", or the lookup throws.
        actualAd = interactiveAdsSequence.GetAd();
        return interactiveAds[actualAd.provider].StartAd();
    }

    /// <summary>
    /// The ad's provider (the bubbles) shows it; HideInteractive finishes it.
    /// </summary>
    public void ShowInteractive(Ad ad)
    {
        actualAd = ad;
        // Unlike the parameterless overload, this one drops the start result.
        interactiveAds[actualAd.provider].StartAd();
    }

    public void HideInteractive()
    {
        FinishActualAd();
    }
}
