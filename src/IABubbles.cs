/*
 * Runs the bubbles interactive ad by driving the scene's BubblesManager. Init reparents the object
 * and reads the bubbles sequence from the player prefs. StartAd finds the BubblesManager, hands it
 * the sequence's provider tags in order, starts the bubbles and marks the ad in progress; EndAd
 * stops the bubbles and clears the mark. Init must run before StartAd, and a BubblesManager must
 * exist in the scene.
 */
using System.Collections.Generic;
using P31;
using UnityEngine;

public class IABubbles : MonoBehaviour, IInteractiveAd
{

    const int DEFAULTS_COUNT = 3;

    /// <summary>
    /// True between StartAd and EndAd; InProgress reports it.
    /// </summary>
    private bool bubblesOn = false;

    private BubblesManager bubblesManager;

    #region Events
    private AdAction wasFinishedEvent;
    /// <summary>
    /// The accessors discard handlers, so WasFinishedEvent never reaches a subscriber.
    /// </summary>
    public event AdAction WasFinishedEvent
    {
        add { }
        remove { }
    }
    #endregion

    #region Event Callbacks
    private void OnWasFinished()
    {

    }
    #endregion

    #region App irrelevant fields
    private bool isActive;
    private AdSequenceReader sequnece;

    #endregion

    #region App relevant fields
    private string ftpUrl;
    private Queue<string> iconsToLoad;
    #endregion

    #region IInteractiveAd methods

    public bool InProgress
    {
        get { return bubblesOn; }
    }

    public void Init(Transform parent)
    {
        transform.parent = parent;
        // The sequence is read once here; a later change to the bubblesSequence preference is not
        // seen until Init runs again.
        sequnece = new AdSequenceReader(PlayerPrefs.GetString("bubblesSequence"));
    }

    public bool StartAd()
    {
        PrepareBubbleManager();
        bubblesManager.StartBubbles();
        bubblesOn = true;
        // StartAd always reports a start; a missing BubblesManager surfaces as an exception in
        // PrepareBubbleManager rather than as false.
        return true;
    }

    public void EndAd()
    {
        bubblesManager.EndBubbles();
        bubblesOn = false;
    }

    #endregion

    #region Ad logic

    private void LoadNextIcon()
    {
    }

    #endregion

    private void PrepareBubbleManager()
    {
        // The bubbles float in the scene's bubbles manager, one tag after the other of the sequence.
        bubblesManager = (BubblesManager)FindObjectOfType(typeof(BubblesManager));
        Queue<string> tags = new Queue<string>();
        // Entries are read with indexes from 1 up to and including Size; for a sequence of three
        // ads the queue holds the tags of Ad(1), Ad(2) and Ad(3), in that order.
        for (int i = 1; i <= sequnece.Size(); i++)
            tags.Enqueue(sequnece.Ad(i).provider);
        bubblesManager.InitParameters(tags);
    }

    #region Default bubbles logic

    /// <summary>
    /// Finds the icons ftp URL.
    /// </summary>
    private void FindIconsFtpUrl()
    {

    }

    /// <summary>
    /// Gets default bubbles amount.
    /// </summary>
    private void GetDefaultBubblesAmount(PMResourceType type, string tag)
    {
    }

    /// <summary>
    /// Gets the default bubbles icons.
    /// </summary>
    private void GetDefaultBubblesIcons(PMResourceType type, string tag)
    {

    }

    /// <summary>
    /// Adds the default bubble.
    /// </summary>
    private void AddDefaultBubble(PMResourceType type, string tag)
    {

    }

    private void LoadDefaultBubbles()
    {
    }

    #endregion
}
