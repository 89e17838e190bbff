/*
 * Measures a vehicle's forward and reverse distance each frame and raises an event each time a
 * distance passes another multiple of the notification threshold. It also forwards collisions with
 * obstacle-tagged objects. On Start it registers with StatisticsManager, which seeds the distances
 * from saved car totals and listens for obstacle collisions.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(Vehicle))]
public class VehicleStatsMeter : MonoBehaviour
{
    /// <summary>
    /// Distances at registration; StatisticsManager subtracts startDistance to get the distance
    /// driven this level.
    /// </summary>
    public float startDistance;
    public float startDistanceReverse;

    public float distance;
    public float distanceReverse;

    /// <summary>
    /// Rounded to an int before use; a rounded value of 0 or less turns notifications off.
    /// </summary>
    public float distanceNotificationThreshold;

    /// <summary>
    /// The last notified multiple of the threshold, one for each direction.
    /// </summary>
    int lastSignaledDistanceForwards = 0;
    int lastSignaledDistanceReverse = 0;

    Vehicle vehicle;

	bool registerStatistics;
    public event Action<float> DistanceThresholdReached;
    public event Action<float> ReverseDistanceThresholdReached;

    public event Action<Collision> ObstacleCollision;

	private void Start()
	{
		vehicle = GetComponent<Vehicle>();
		vehicle.VehicleCollision += HandleVehicleCollision;
		// Without a StatisticsManager the meter still measures and raises events but is not
		// registered.
		registerStatistics = StatisticsManager.Instance != null;
		if (registerStatistics)
			StatisticsManager.Instance.RegisterCarMeter(this);
	}
	
	/// <summary>
	/// The distance driven this frame counts forwards or in reverse by the driving direction.
	/// </summary>
	void Update()
    {
        if (vehicle.DrivingDirection < 0)
            distanceReverse += vehicle.Velocity * Time.deltaTime;
        else
            distance += vehicle.Velocity * Time.deltaTime;
        CheckForNotification(distance, ref lastSignaledDistanceForwards, OnDistanceThresholdReached);
        CheckForNotification(distanceReverse, ref lastSignaledDistanceReverse, OnReverseDistanceThresholdReached);
    }

    void CheckForNotification(float currentDistance, ref int lastNotificationValue, Action<float> notify)
    {
        // Compares rounded values, raises at most one notification per call, then snaps the marker
        // down to the last full multiple. Example: threshold 10, marker 0, distance 23.4 rounds to
        // 23, and 23 - 0 >= 10, so it notifies and sets the marker to 20; the next notification
        // needs 30. The markers start at 0 while distance is seeded from the saved car total, so
        // the first frame can notify once and jump to that total's multiple.
        int relativeDistance = Mathf.RoundToInt(currentDistance);
        int relativeThreshold = Mathf.RoundToInt(distanceNotificationThreshold);
        if (relativeThreshold > 0 && relativeDistance - lastNotificationValue >= relativeThreshold)
        {
            notify(currentDistance);
            lastNotificationValue = (relativeDistance / relativeThreshold) * relativeThreshold;
        }
    }

    void HandleVehicleCollision(Collision collision)
    {
        if (collision.gameObject.tag == StringNameSpace.obstacle_tag)
        {
            OnObstacleCollision(collision);
        }
    }

    void OnDistanceThresholdReached(float distance)
    {
        if (DistanceThresholdReached != null)
        {
            DistanceThresholdReached(distance);
        }
    }

    void OnReverseDistanceThresholdReached(float distance)
    {
        if (ReverseDistanceThresholdReached != null)
        {
            ReverseDistanceThresholdReached(distance);
        }
    }

    void OnObstacleCollision(Collision collision)
    {
        if (ObstacleCollision != null)
        {
            ObstacleCollision(collision);
        }
    }
}
