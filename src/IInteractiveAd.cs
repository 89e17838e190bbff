/*
 * Interactive ad contract: initialized under a parent Transform, started, ended, with an event on
 * finishing.
 */
using UnityEngine;

public interface IInteractiveAd
{
    event AdAction WasFinishedEvent;

    bool InProgress { get; }

    void Init(Transform parent);
    bool StartAd();
    void EndAd();
}
