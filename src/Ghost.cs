using UnityEngine;

/// <summary>
/// Serializable, with position and rotation split into plain float fields instead of Vector3 and
/// Quaternion.
/// </summary>
[System.Serializable]
public class GhostRecord
{
	// Body Position
	public float bodyPosition_x;
	public float bodyPosition_y;
	public float bodyPosition_z;

	// Body Rotation
	public float bodyRotation_x;
	public float bodyRotation_y;
	public float bodyRotation_z;
	public float bodyRotation_w;


	// Wheels Positions
	public float[] wheelsPositions_x;
	public float[] wheelsPositions_y;
	public float[] wheelsPositions_z;

	// Wheels Rotation
	public float[] wheelsRotations_x;
	public float[] wheelsRotations_y;
	public float[] wheelsRotations_z;
	public float[] wheelsRotations_w;


	public GhostRecord()
	{
	}

	/// <summary>
	/// This overload takes exactly two wheel positions and two wheel rotations.
	/// </summary>
	public GhostRecord (Vector3 _bodyPosition, Quaternion _bodyRotation, Vector3 _wheelPosition1, Quaternion _wheelRotation1, Vector3 _wheelPosition2, Quaternion _wheelRotation2)
	{
	}
}

/// <summary>
/// count and data are passed in together, so whoever builds a table supplies both.
/// </summary>
[System.Serializable]
public class GhostRecordsTable
{
	// Count of ghost records
	public int count;
	public GhostRecord[] data;

	public GhostRecordsTable()
	{
	}

	public GhostRecordsTable (int _count, GhostRecord[] _data)
	{
	}
}

public class Ghost : MonoBehaviour
{
	/// <summary>
	/// A ghost starts in idle, because state is initialised to that value.
	/// </summary>
	public enum State
	{
		idle,
		record,
		play,
		end_record,
		finish
	};

	/// <summary>
	/// Sampling step of 0.05 s, or 20 steps per second. A 60 s lap is 1200 steps.
	/// </summary>
	public const float stepDeltaTime = 0.05f;
	public Transform bodyTrans;
	public Transform[] wheelsTrans;
	public State state = State.idle;

	#region VALUES
	private float step = 0;
	private float stepDelta = 0;
	private float nextUpdateTime = 0;
	private bool record = false;
	private bool play = false;
	private int wheelsCount = 0;

	public float interpolationSpeed = 2;

	// Loaded informations
	private GhostRecord[] ghostData;
	private GhostRecord currentGhostRecord;
	private int ghostDataIndex = 0;
	#endregion

	public bool isGhost = false;
	#region GHOST
	private int endRecordsLength = 0;

	/// <summary>
	/// Static, so one path is shared by every Ghost. It starts as null.
	/// </summary>
	static private string docsPath = null;
	#endregion

	private void AddRecord ()
	{
	}

	private void GetRecord ()
	{
	}

	/// <summary>
	/// Static, so it can be called without a Ghost instance. The record array and the count are
	/// passed separately.
	/// </summary>
	public static void SaveToFile (GhostRecord[] _data, int _count)
	{
	}

	void UpdateCurrentTargetPosition ()
	{
	}

	#region PUBLIC METHODS
	public void Play ()
	{
	}

	public void Record ()
	{
	}

	public void Save ()
	{
	}

	public void Cancel ()
	{
	}
	#endregion

	#region UNITY FUNCTIONS
	void Awake ()
	{
	}

	void LateUpdate ()
	{
	}

	void Update ()
	{
	}
	#endregion
}
