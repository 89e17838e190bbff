using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using Settings;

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
		bodyPosition_x = _bodyPosition.x;
		bodyPosition_y = _bodyPosition.y;
		bodyPosition_z = _bodyPosition.z;

		bodyRotation_x = _bodyRotation.x;
		bodyRotation_y = _bodyRotation.y;
		bodyRotation_z = _bodyRotation.z;
		bodyRotation_w = _bodyRotation.w;

		wheelsPositions_x = new float[] { _wheelPosition1.x, _wheelPosition2.x };
		wheelsPositions_y = new float[] { _wheelPosition1.y, _wheelPosition2.y };
		wheelsPositions_z = new float[] { _wheelPosition1.z, _wheelPosition2.z };

		wheelsRotations_x = new float[] { _wheelRotation1.x, _wheelRotation2.x };
		wheelsRotations_y = new float[] { _wheelRotation1.y, _wheelRotation2.y };
		wheelsRotations_z = new float[] { _wheelRotation1.z, _wheelRotation2.z };
		wheelsRotations_w = new float[] { _wheelRotation1.w, _wheelRotation2.w };
	}

	public Vector3 BodyPosition
	{
		get { return new Vector3(bodyPosition_x, bodyPosition_y, bodyPosition_z); }
	}

	public Quaternion BodyRotation
	{
		get { return new Quaternion(bodyRotation_x, bodyRotation_y, bodyRotation_z, bodyRotation_w); }
	}

	public Vector3 WheelPosition (int i)
	{
		return new Vector3(wheelsPositions_x[i], wheelsPositions_y[i], wheelsPositions_z[i]);
	}

	public Quaternion WheelRotation (int i)
	{
		return new Quaternion(wheelsRotations_x[i], wheelsRotations_y[i], wheelsRotations_z[i], wheelsRotations_w[i]);
	}
}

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
		count = _count;
		data = _data;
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

	static private string docsPath = null;
	#endregion

	private void AddRecord ()
	{
		// The array grows by another 60 s lap when it is full.
		if (ghostDataIndex == ghostData.Length)
		{
			System.Array.Resize(ref ghostData, ghostData.Length + 1200);
		}
		ghostData[ghostDataIndex] = new GhostRecord(bodyTrans.position, bodyTrans.rotation,
			wheelsTrans[0].localPosition, wheelsTrans[0].localRotation,
			wheelsTrans[1].localPosition, wheelsTrans[1].localRotation);
		if (ghostDataIndex % 20 == 0)
		{
			Debug.Log("Ghost: record " + ghostDataIndex + " at " + bodyTrans.position);
		}
		ghostDataIndex++;
	}

	private void GetRecord ()
	{
		currentGhostRecord = ghostData[ghostDataIndex];
		ghostDataIndex++;
	}

	public static void SaveToFile (GhostRecord[] _data, int _count)
	{
		GhostRecord[] records = new GhostRecord[_count];
		System.Array.Copy(_data, records, _count);
		Directory.CreateDirectory(docsPath);
		string path = FilePath();
		XmlSerializer serializer = new XmlSerializer(typeof(GhostRecordsTable));
		FileStream file = File.Create(path);
		serializer.Serialize(file, new GhostRecordsTable(_count, records));
		file.Close();
		Debug.Log("Ghost: recorded " + _count + " positions and saved to " + path);
	}

	/// <summary>
	/// The saved run of the level being played, or null if none was saved.
	/// </summary>
	public static GhostRecordsTable LoadFromFile ()
	{
		string path = FilePath();
		if (!File.Exists(path))
		{
			return null;
		}
		XmlSerializer serializer = new XmlSerializer(typeof(GhostRecordsTable));
		FileStream file = File.OpenRead(path);
		GhostRecordsTable table = (GhostRecordsTable)serializer.Deserialize(file);
		file.Close();
		return table;
	}

	/// <summary>
	/// One file a level: docsPath + mode + "_" + level name + ".xml".
	/// </summary>
	static string FilePath ()
	{
		LevelSettings played = GameSettings.Instance.loadedLevelSettings;
		return docsPath + played.GameMode + "_" + played.LevelName + ".xml";
	}

	/// <summary>
	/// Puts the ghost on the current record, moved towards the next one by the time since the
	/// current one was taken.
	/// </summary>
	void UpdateCurrentTargetPosition ()
	{
		GhostRecord next = ghostDataIndex < endRecordsLength ? ghostData[ghostDataIndex] : currentGhostRecord;
		float t = stepDelta / stepDeltaTime;
		bodyTrans.position = Vector3.Lerp(currentGhostRecord.BodyPosition, next.BodyPosition, t);
		bodyTrans.rotation = Quaternion.Slerp(currentGhostRecord.BodyRotation, next.BodyRotation, t);
		for (int i = 0; i < wheelsCount; i++)
		{
			wheelsTrans[i].localPosition = Vector3.Lerp(currentGhostRecord.WheelPosition(i), next.WheelPosition(i), t);
			wheelsTrans[i].localRotation = Quaternion.Slerp(currentGhostRecord.WheelRotation(i), next.WheelRotation(i), t);
		}
	}

	#region PUBLIC METHODS
	/// <summary>
	/// Replays the saved run of the level from its first record; with none saved, the ghost is
	/// hidden.
	/// </summary>
	public void Play ()
	{
		GhostRecordsTable table = LoadFromFile();
		if (table == null || table.count == 0)
		{
			Debug.Log("Ghost: no saved run of " + GameSettings.Instance.loadedLevelSettings.LevelName);
			gameObject.SetActive(false);
			return;
		}
		ghostData = table.data;
		endRecordsLength = table.count;
		ghostDataIndex = 0;
		currentGhostRecord = ghostData[0];
		step = 0;
		stepDelta = 0;
		nextUpdateTime = 0;
		record = false;
		play = true;
		state = State.play;
		gameObject.SetActive(true);
		UpdateCurrentTargetPosition();
		Debug.Log("Ghost: replaying " + endRecordsLength + " positions of " + GameSettings.Instance.loadedLevelSettings.LevelName);
	}

	/// <summary>
	/// Records the body and the first two wheels from its next Update on, a record each time the
	/// level's clock passes another stepDeltaTime.
	/// </summary>
	public void Record ()
	{
		ghostData = new GhostRecord[1200];
		ghostDataIndex = 0;
		step = 0;
		nextUpdateTime = 0;
		play = false;
		record = true;
		state = State.record;
		Debug.Log("Ghost: recording " + name);
	}

	public void Save ()
	{
		record = false;
		state = State.end_record;
		SaveToFile(ghostData, ghostDataIndex);
	}

	public void Cancel ()
	{
		record = false;
		play = false;
		state = State.idle;
	}
	#endregion

	#region UNITY FUNCTIONS
	/// <summary>
	/// The player's car records its run from the start to the finish; the ghost car replays the
	/// saved run from the start.
	/// </summary>
	void Awake ()
	{
		docsPath = Application.persistentDataPath + "/Ghosts/";
		wheelsCount = wheelsTrans.Length;
		if (isGhost)
		{
			GameManager.Instance.GameStarted += Play;
		}
		else
		{
			GameManager.Instance.GameStarted += Record;
			GameManager.Instance.GameFinished += Save;
		}
	}

	void LateUpdate ()
	{
		if (play)
		{
			UpdateCurrentTargetPosition();
		}
	}

	/// <summary>
	/// Both sides follow the level's clock (GameManager.ElapsedTime, which stops while paused), so
	/// the ghost takes record N on the same frame of its run as the player's car took it.
	/// </summary>
	void Update ()
	{
		if (record)
		{
			step = GameManager.Instance.ElapsedTime;
			while (step >= nextUpdateTime)
			{
				AddRecord();
				nextUpdateTime += stepDeltaTime;
			}
		}
		else if (play)
		{
			step = GameManager.Instance.ElapsedTime;
			stepDelta += Time.deltaTime;
			while (step >= nextUpdateTime)
			{
				if (ghostDataIndex == endRecordsLength)
				{
					play = false;
					state = State.finish;
					Debug.Log("Ghost: replay ended at " + bodyTrans.position);
					return;
				}
				GetRecord();
				stepDelta = 0;
				nextUpdateTime += stepDeltaTime;
				if ((ghostDataIndex - 1) % 20 == 0)
				{
					UpdateCurrentTargetPosition();
					Debug.Log("Ghost: replay " + (ghostDataIndex - 1) + " at " + bodyTrans.position);
				}
			}
		}
	}
	#endregion
}
