using UnityEngine;

public class DynamicDpad : MonoBehaviour
{
	#region CONST
	/// <summary>
	/// Lower bounds for the scaled sizes: 5 for the dead zone, 10 for the radius and 100 for the
	/// input rect.
	/// </summary>
	const float minDeadZoneScaled = 5.0f;
	const float minRadiusScaled = 10.0f;
	const float minInputRectScaled = 100.0f;
	#endregion

	#region VALUES
	public bool displayDebug = false;
	public Camera guiCamera;
	public float baseScreenHeight = 768.0f;

	/// <summary>
	/// Each size has a pixel form and an inch form. The defaults are 5 px / 0.1 in for the dead
	/// zone and 50 px / 0.5 in for the radius.
	/// </summary>
	public float deadZoneRadiusPixels = 5.0f;
	public float deadZoneRadiusInches = 0.1f;
	public float radiusPixels = 50.0f;
	public float radiusInches = 0.5f;

	/// <summary>
	/// The default input area is 200 by 500 at the screen origin.
	/// </summary>
	public Rect inputScreenRect = new Rect(0.0f, 0.0f, 200.0f, 500.0f);
	public bool leftHanded = false;
	public bool allowDraggingCentre = false;
	public bool usePrecision = false;
	public bool useAbsoluteValues = false;
	public bool useAxesBias = false;

	/// <summary>
	/// -1 matches no Unity touch, because real fingerId values start at 0.
	/// </summary>
	private int fingerId = -1;
	private float deadZone = 5.0f;
	/// <summary>
	/// The default outer dead zone of 40 sits inside the default radius of 50.
	/// </summary>
	private float outerDeadzone = 40.0f;
	private float radius = 50.0f;
	private Rect rect;

	/// <summary>
	/// Starts false, so dynamicInputScreenRect holds nothing meaningful until it is set.
	/// </summary>
	private bool didSetDynamicRect = false;
	private Rect dynamicInputScreenRect;
	#endregion

	#region UNITY FUNCTIONS
	void Awake ()
	{
	}
	#endregion

	#region PRIVATE METHODS
	void PositionControls ()
	{
	}
	#endregion

	#region PUBLIC METHODS
	public void Reset ()
	{
	}

	public void ResetStartX ()
	{
	}

	public void ResetStartY ()
	{
	}

	public void SetLeftHanded ( bool leftHanded)
	{
	}

	public void SetInputScreenRect ( Rect newRect )
	{      
	}
	#endregion
	#region UNITY FUNCTIONS
	void Update ()
	{
	}

	void LateUpdate ()
	{
	}
	#endregion

	#region PRIVATE METHODS
	void UpdateTouch ( Vector3 position )
	{
	}

	void DisplayDebug ()
	{
	}
	#endregion
}
