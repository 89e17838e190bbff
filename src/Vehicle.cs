/*
 * Base vehicle behaviour. Each physics step samples the Rigidbody's speed and whether it moves
 * along or against its forward. Triggers on the Waypoint layer visit the waypoint; EndGameArea
 * colliders are counted, with events and GamePlacement told on the first entry and the last exit;
 * WarningArea colliders are only counted. Every collision lets a hit obstacle react and raises
 * VehicleCollision. Layer ids are read in Awake.
 */
using System;
using UnityEngine;

public class Vehicle : MonoBehaviour {
    private CarProximitySensor[] sensors;
    private int collidersInEndZone;
    private readonly string placementTag;
    private int waypointLayer;
    private int warningAreaLayer;
    private int endGameAreaLayer;
    /// <summary>
    /// Counted like the end zone, but nothing here raises an event for it.
    /// </summary>
    private int collidersInWarningArea;
    private bool manualReverse;
    private float steeringSensitivity;

    public event Action<Transform> EndGameTriggerEntered;
    public event Action<Transform> EndGameTriggerExited;
    public event Action<Collision> VehicleCollision;

    /// <summary>
    /// Write-only; Car and Boat override it to ignore the value.
    /// </summary>
    public virtual bool ManualReverse {
        set {
            manualReverse = value;
        }
    }

    public virtual float SteeringSensitivity {
        set {
            steeringSensitivity = value;
        }
    }

    /// <summary>
    /// +1 moving along forward and -1 backwards, set each physics step; Mathf.Sign gives 1 for
    /// zero, so a stopped vehicle reads as forward.
    /// </summary>
    public float DrivingDirection { get; private set; }

    public bool CorrectApproachAngle { get; private set; }

    /// <summary>
    /// Speed from the last physics step; stays 0 without a Rigidbody.
    /// </summary>
    public float Velocity { get; private set; }

    /// <summary>
    /// The angle to its parking mark, as a parking finish measures it.
    /// </summary>
    [HideInInspector]
    public float angle;

    /// <summary>
    /// The bounds of the vehicle's collider, which the end-zone triggers meet.
    /// </summary>
    public Bounds TriggerBounds {
        get { return GetComponent<Collider>().bounds; }
    }

    public bool IsVehicleStopped () {
        // A speed of 0.05 counts as stopped, 0.1 does not.
        return Velocity < 0.1f;
    }

    private void Awake () {
        // NameToLayer gives -1 for an undefined name, which no collider's layer equals, so that
        // branch never matches.
        waypointLayer = LayerMask.NameToLayer("Waypoint");
        warningAreaLayer = LayerMask.NameToLayer("WarningArea");
        endGameAreaLayer = LayerMask.NameToLayer("EndGameArea");
    }

    private void Start () {
    }

    private void FixedUpdate () {
        // Looked up each step; without a Rigidbody, Velocity and DrivingDirection keep their last
        // values.
        Rigidbody body = GetComponent<Rigidbody>();
        if (body != null) {
            Velocity = body.velocity.magnitude;
            DrivingDirection = Mathf.Sign(Vector3.Dot(body.velocity, transform.forward));
        }
    }

    /// <summary>
    /// A waypoint's trigger visits it; the end zone counts the colliders in it, so entering
    /// is raised for the first and exiting for the last.
    /// </summary>
    public void OnTriggerEnter (Collider collider) {
        int layer = collider.gameObject.layer;
        if (layer == waypointLayer) {
            Waypoint waypoint = collider.gameObject.GetComponentInSelfOrParents<Waypoint>();
            if (waypoint != null) {
                waypoint.VisitWaypoint();
            }
        } else if (layer == endGameAreaLayer) {
            collidersInEndZone++;
            // Entering a second overlapping end-zone collider raises nothing, since the count is
            // then 2.
            if (collidersInEndZone == 1) {
                OnEndGameTriggerEntered(collider.transform);
            }
        } else if (layer == warningAreaLayer) {
            collidersInWarningArea++;
        }
    }

    public void OnTriggerExit (Collider collider) {
        int layer = collider.gameObject.layer;
        if (layer == endGameAreaLayer) {
            collidersInEndZone--;
            // Leaving one of two keeps the vehicle in the zone; the exit is raised only when the
            // count returns to 0.
            if (collidersInEndZone == 0) {
                OnEndGameTriggerExited(collider.transform);
            }
        } else if (layer == warningAreaLayer) {
            collidersInWarningArea--;
        }
    }

    public void OnCollisionEnter (Collision collision) {
        HandleObstacleCollision(collision);
    }

    public virtual void StopEngine () {
    }

    public void RegisterSensor (CarProximitySensor sensor) {
    }

    /// <summary>
    /// An obstacle that is hit reacts to it.
    /// </summary>
    private void HandleObstacleCollision (Collision collision) {
        Obstacle obstacle = collision.gameObject.GetComponentInSelfOrParents<Obstacle>();
        if (obstacle != null) {
            obstacle.ReactToCollision(collision);
        }
        // Raised for every collision, whether an obstacle was hit or not.
        OnVehicleCollision(collision);
    }

    private void OnEndGameTriggerEntered (Transform trigger) {
        if (EndGameTriggerEntered != null) {
            EndGameTriggerEntered(trigger);
        }
        // Subscribers are called before GamePlacement records the zone's bounds and is told the
        // vehicle is in.
        GamePlacement.EndZoneBounds = trigger.GetComponent<Collider>().bounds;
        GamePlacement.OnCarInEndZone(trigger);
    }

    private void OnEndGameTriggerExited (Transform trigger) {
        if (EndGameTriggerExited != null) {
            EndGameTriggerExited(trigger);
        }
        GamePlacement.OnCarOutOfEndZone(trigger);
    }

    public void OnVehicleCollision (Collision collision) {
        if (VehicleCollision != null) {
            VehicleCollision(collision);
        }
    }
}
