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

	/// <summary>
	/// The stick's value: its offset from the centre of the input rect over the radius, each axis
	/// from -1 to 1; zero in the dead zone and while no finger holds it.
	/// </summary>
	public Vector2 Value { get; private set; }
	#endregion

	#region UNITY FUNCTIONS
	void Awake ()
	{
		PositionControls();
	}
	#endregion

	#region PRIVATE METHODS
	/// <summary>
	/// Scales the sizes from the base screen height to this one, with their lower bounds; a
	/// left-handed player has the input rect mirrored to the right side of the screen.
	/// </summary>
	void PositionControls ()
	{
		float scale = Screen.height / baseScreenHeight;
		deadZone = Mathf.Max(minDeadZoneScaled, deadZoneRadiusPixels * scale);
		radius = Mathf.Max(minRadiusScaled, radiusPixels * scale);
		outerDeadzone = radius * 0.8f;
		Rect source = didSetDynamicRect ? dynamicInputScreenRect : inputScreenRect;
		rect = new Rect(source.x * scale, source.y * scale,
			Mathf.Max(minInputRectScaled, source.width * scale), Mathf.Max(minInputRectScaled, source.height * scale));
		if (leftHanded)
			rect.x = Screen.width - rect.x - rect.width;
	}
	#endregion

	#region PUBLIC METHODS
	public void Reset ()
	{
		fingerId = -1;
		Value = Vector2.zero;
	}

	public void ResetStartX ()
	{
		Value = new Vector2(0, Value.y);
	}

	public void ResetStartY ()
	{
		Value = new Vector2(Value.x, 0);
	}

	public void SetLeftHanded ( bool leftHanded)
	{
		this.leftHanded = leftHanded;
		PositionControls();
	}

	public void SetInputScreenRect ( Rect newRect )
	{      
		dynamicInputScreenRect = newRect;
		didSetDynamicRect = true;
		PositionControls();
	}
	#endregion
	#region UNITY FUNCTIONS
	/// <summary>
	/// A finger that comes down in the input rect holds the stick until it is lifted.
	/// </summary>
	void Update ()
	{
		if (fingerId == -1 && Input.GetMouseButtonDown(0) && rect.Contains(Input.mousePosition))
			fingerId = 0;
		if (fingerId == -1)
			return;
		UpdateTouch(Input.mousePosition);
		if (Input.GetMouseButtonUp(0))
			Reset();
	}

	void LateUpdate ()
	{
		if (displayDebug)
			DisplayDebug();
	}
	#endregion

	#region PRIVATE METHODS
	/// <summary>
	/// Inside the dead zone the stick is still; past the outer dead zone it is at full deflection.
	/// </summary>
	void UpdateTouch ( Vector3 position )
	{
		Vector2 offset = new Vector2(position.x - rect.center.x, position.y - rect.center.y);
		float distance = offset.magnitude;
		if (distance < deadZone)
			Value = Vector2.zero;
		else if (distance >= outerDeadzone)
			Value = offset / distance;
		else
			Value = offset / outerDeadzone;
	}

	void DisplayDebug ()
	{
		Debug.Log("DynamicDpad: " + Value);
	}
	#endregion
}
