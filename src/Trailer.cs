/*
 * Declares end-zone events and an approach-angle flag for a trailer. Its two raise helpers call
 * the events only when there are subscribers, passing the trigger's transform.
 */
using System;
using UnityEngine;

public class Trailer : MonoBehaviour {
    private readonly string placementTag;
    private readonly string carPlacementTag;
    private int collidersInEndZone;
    private static Trailer instance;

    public event Action<Transform> EndGameTriggerEntered;
    public event Action<Transform> EndGameTriggerExited;

    /// <summary>
    /// Writable only inside this class; other code reads it.
    /// </summary>
    public bool CorrectApproachAngle { get; private set; }

    /// <summary>
    /// The angle to its parking mark, as a parking finish measures it.
    /// </summary>
    [HideInInspector]
    public float angle;

    private void OnTriggerEnter (Collider collider) {
    }

    private void OnTriggerExit (Collider collider) {
    }

    private void OnCollisionEnter (Collision collision) {
    }

    private void OnEndGameTriggerEntered (Transform trigger) {
        if (EndGameTriggerEntered != null) {
            EndGameTriggerEntered(trigger);
        }
    }

    private void OnEndGameTriggerExited (Transform trigger) {
        if (EndGameTriggerExited != null) {
            EndGameTriggerExited(trigger);
        }
    }
}
