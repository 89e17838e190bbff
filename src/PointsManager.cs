/*
 * Declares the objects for scoring drifts: display texts, car and powered-wheel references,
 * running totals and multiplier, drift timing and the public tuning thresholds and factors, plus a
 * static instance. Each method body here is empty, so nothing is scored, shown or reset at
 * runtime.
 */
using UnityEngine;

public class PointsManager : MonoBehaviour
{
	#region OBJECTS
	public GameObject debugTitles;

	public exSpriteFont totalPointValueTxt;
	public exSpriteFont currentPointValueTxt;
	public exSpriteFont currentMultiplierTxt;

	public GuiTranslateObject txtObject;
	#endregion

	#region PRIVATE VALUES
	Car car; //car object 
	Wheel[] poweredWheels; //car's powered wheels
	
	int totalPoints;
	int currentPoints;
	int currentPointsMultiplier;
	
	bool drift;
	bool waitForHideTxt;
	
	float endDriftTime;
	float startDriftTime;
	float addMultiplierTime;
	
	float endAngleStartTime;
	bool endAngleOccured;
	#endregion
	
	#region PRIVATE VALUES
	// to calculate the Points 
	public float startVelocity;
	/// <summary>
	/// These public thresholds and factors are serialized, so their values come from the Inspector
	/// rather than from code.
	/// </summary>
	public float endVelocity;
	public float startAngle;
	public float endAngle;
	public float endAngleDurationTime;
	public float startSlipRatio;
	public float addMultiplierTimeInterval;
	
	
	public float velocityFactor;   //velocity factor
	public float angleFactor; //angle factor
	public float slipVelocityFactor;  //slip velocity factor
	public float lateralSlipFactor;  //lateral slip factor
	

	// shows stats in top-left corner if TRUE
	[SerializeField]
	private bool _showDebugStats					= false;
	/// <summary>
	/// Write-only, so other code can switch the debug display without reading it; the backing field
	/// stays serialized for the Inspector.
	/// </summary>
	public bool showDebugStats { set {_showDebugStats = value;}}
	
	private static PointsManager instance;
	#endregion
	
	#region OBJECTS
	public exSpriteFont slipAngle;
	public exSpriteFont slipRatio;
	public exSpriteFont slipVelo;
	public exSpriteFont lateralSlip;
	public exSpriteFont carVelocity;
	#endregion
	
	#region LASTVALUES
	/// <summary>
	/// Declared alongside the totals but not read or written by any code shown here.
	/// </summary>
	int lastTotal;
	int lastCurrent;
	int lastMultiplier;
	#endregion

	#region UNITY FUNCTIONS
	void Start()
	{
	}
	#endregion

	#region PRIVATE METHODS
	void FindPoweredWheels(){}
	#endregion

	#region EVENTS
	private void StartDrift ()
	{
	}

	private void EndDrift ()
	{
	}
	
	public void CancelDrift(Collision collision)
	{
	}

	public void FinishLevel ()
	{
	}

	public void DecPoints (int val)
	{
	}
	#endregion

	private void HideTxt ()
	{
	}

	void FixedUpdate()
	{
	}

	void CalculateDriftPoints()
	{
	}

	void UpdateDisplayedTxts ()
	{
	}

	void ShowDebugStats ()
	{
	}
}
