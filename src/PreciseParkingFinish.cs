/*
 * Ends a parking level once the vehicle, and its trailer where there is one, stop in the end zone
 * after the final waypoint, scoring the parking against the difficulty's required precision.
 * GamePlacement's zone events set the in-zone flags and recompute canEndGame and the precision.
 * The car's entry arms startEndingGame, and Update then checks each frame until the vehicle stands
 * still. The required precision is read when GameManager reports the vehicle loaded.
 */
using UnityEngine;
using Settings;

public class PreciseParkingFinish : GameFinishMonitor
{
	public float maxRewardedDistance;
	public bool includeAngleInCalculation;
	public float maxApproachAngle;
	
	bool isCarInEndZone;
	bool isTrailerInEndZone;
	
	GameObject truckPlacement;
	GameObject trailerPlacement;
	
	public float ParkingPrecision { get; private set; }
	public float RequiredPrecision { get; private set; }
	
	public bool InInFinishZoneStopped { get; private set; }
	public bool IsInFinishZone { get; private set; }
	
	bool canEndGame;
	bool startEndingGame;
	
	void Awake()
	{
		GamePlacement.CarInEndZone += CarInEndZone;
		GamePlacement.CarOutOfEndZone += CarOutOfEndZone;
		
		GamePlacement.TrailerInEndZone += TrailerInEndZone;
		GamePlacement.TrailerOutOfEndZone += TrailerOutOfEndZone;
		
		GameManager.Instance.VehicleLoaded += HandleVehicleLoaded;
		GameManager.Instance.isFinishPlaced = true;
	}
	
	protected override void Update ()
	{
		if (startEndingGame)
		{
			CalculateCanEndGame();
			
			// With no vehicle, the stopped check counts as passed.
			InInFinishZoneStopped = isCarInEndZone && (gameVehicle != null ? gameVehicle.IsVehicleStopped() : true);
			
			// With no trailer, the trailer zone flag is not checked. Parked, the run ends only when
			// the vehicle stands close enough to its mark; otherwise the parking is refused until
			// the vehicle comes into the zone again.
			if((gameTrailer == null || isTrailerInEndZone) && InInFinishZoneStopped && canEndGame)
			{
				CalculateParkingPrecision();
				startEndingGame = false;
				if (ParkingPrecision >= RequiredPrecision)
				{
					EndGame();
				}
				else
				{
					Debug.Log("PreciseParkingFinish: parked at " + ParkingPrecision.ToString("F0") + "%, " + RequiredPrecision.ToString("F0") + "% needed");
				}
			}
		}
	}
	
	protected override void EndGame ()
	{
		// The precision is stored before the success and the base class's end run.
		GameResult.ParkingPrecision = ParkingPrecision;
		
		EndGameSuccess();
		base.EndGame ();
	}
	
	void HandleVehicleLoaded ()
	{
		SetRequiredParkingPrecision();
	}
	
	void SetRequiredParkingPrecision()
	{
		RequiredPrecision = DifficultyHelper.GetRequiredParkingPrecision(
			GameManager.Instance.CurrentLevelSettings.gameDifficulty);
	}
	
	void CalculateIsInEndZone()
	{
		bool isCarInZone = false;
		bool isTrailerInZone = false;
		
		isCarInZone = gameVehicle.TriggerBounds.Intersects (GamePlacement.EndZoneBounds);
		IsInFinishZone = isCarInZone;
		
		// In Combined mode a tow truck counts as in the zone only when its attached trailer's
		// bounds are in it too.
		if(GamePlacement.EndZoneMode == EndZoneMode.Combined && gameVehicle is TowTruck)
		{
			isTrailerInZone = (gameVehicle as TowTruck).AttachedTrailerBounds.Intersects(
				GamePlacement.EndZoneBounds);
			IsInFinishZone = isCarInZone && isTrailerInZone;
		}
		
		// In Separate mode the trailer's own zone reports it through the trailer events.
		if(gameVehicle is TowTruck && GamePlacement.EndZoneMode == EndZoneMode.Separate)
		{
			GamePlacement.isTrailerInEndZone = isTrailerInEndZone;
			GamePlacement.isCarInEndZone = isCarInZone;
		}
		else
		{
			GamePlacement.isCarInEndZone = IsInFinishZone;
		}
	}
	
	void CalculateCanEndGame()
	{
		// A tow truck also needs its trailer in the zone; any other vehicle needs only itself
		// there.
		canEndGame = GameFinishMonitor.HasReachedFinalWaypoint() && isCarInEndZone &&
			(isTrailerInEndZone || !(gameVehicle is TowTruck));
	}
	
	void CalculateParkingPrecision()
	{
		if(canEndGame)
		{
			if(GamePlacement.EndZoneMode == EndZoneMode.Combined || gameTrailer == null)
			{
				// One zone, or no trailer: the distance from its centre and the angle to its heading.
				Vector3 offset = gameVehicle.transform.position - transform.position;
				// Height is dropped, so only the ground distance counts.
				offset.y = 0;
				gameVehicle.angle = includeAngleInCalculation ? Quaternion.Angle(transform.rotation, gameVehicle.transform.rotation) : 0;
				// The angle term takes up to 1 off the distance: angle 0 takes 1 and an angle
				// equal to maxApproachAngle takes nothing. For example, offset 3, angle 0 and
				// maxApproachAngle 45 give 2; with maxRewardedDistance 5.5, precision is 100 - 2 /
				// 5.5 * 100 ≈ 63.6. maxApproachAngle must be above zero.
				float distance = Mathf.Max(offset.magnitude - (1 - gameVehicle.angle / maxApproachAngle), 0);
				ParkingPrecision = Mathf.Clamp(100 - (distance / maxRewardedDistance) * 100, 0, 100);
			}
			else
			{
				float carDistance = Vector3.Distance(truckPlacement.transform.position, gameVehicle.transform.position);
				float trailerDistance = Vector3.Distance(trailerPlacement.transform.position, gameTrailer.transform.position);
				
				// The larger of the two distances counts, not their mean.
				float averageDistance = Mathf.Max(trailerDistance, carDistance);
				
				if(includeAngleInCalculation)
				{
					gameVehicle.angle = Quaternion.Angle(truckPlacement.transform.rotation,
						gameVehicle.transform.rotation);
					gameTrailer.angle = Quaternion.Angle(trailerPlacement.transform.rotation,
						gameTrailer.transform.rotation);					
				}
				else
				{
					// This sets the field itself, which later calls keep.
					maxApproachAngle = 45;
					
					gameVehicle.angle = 0;
					gameTrailer.angle = 0;
				}
				
				// Example: the larger of the two distances 3, angle 0 and maxApproachAngle 45 give
				// max(3 - 1, 0) = 2.
				averageDistance = Mathf.Max(averageDistance - (1 - gameTrailer.angle / maxApproachAngle), 0);
				
				// Together with the next line, this keeps precision between 0 and 100.
				ParkingPrecision = Mathf.Max(100 - (averageDistance / maxRewardedDistance) * 100, 0);
				ParkingPrecision = Mathf.Min(ParkingPrecision, 100);
			}
		}
		else
		{
			// Until the end conditions hold, precision is 0.
			ParkingPrecision = 0;
		}
	}
	
	void InitCarSettings()
	{
		includeAngleInCalculation = true;
		maxRewardedDistance = 5.5f;
	}
	
	void CarInEndZone (Transform trigger)
	{
		isCarInEndZone = true;
		CalculateIsInEndZone();
		CalculateCanEndGame();
		
		CalculateParkingPrecision();
		// Only the car's entry arms the check in Update.
		startEndingGame = canEndGame;
	}
	
	void CarOutOfEndZone (Transform trigger)
	{
		// Leaving the zone only clears the flags. Precision keeps its last value.
		isCarInEndZone = false;
		startEndingGame = false;
	}
	
	void TrailerInEndZone (Transform trigger)
	{
		isTrailerInEndZone = true;
		CalculateIsInEndZone();
		CalculateCanEndGame();
		
		CalculateParkingPrecision();
	}
	
	void TrailerOutOfEndZone (Transform trigger)
	{
		isTrailerInEndZone = false;
		// Recomputed so a trailer leaving the zone blocks the end.
		CalculateCanEndGame();
	}
}
