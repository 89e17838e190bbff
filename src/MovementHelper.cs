using UnityEngine;

[ExecuteInEditMode]
public class MovementHelper : MonoBehaviour
{
	public bool snapRotation;

	[SerializeField]
	private float gridSizeLocal;

	public float GridSize
	{
		set { gridSizeLocal = value; }
	}

	/// <summary>
	/// Static, so one rotation step applies to every MovementHelper at once.
	/// </summary>
	public static float rotationStep;
	protected Renderer usedRenderer;

	public float RotationY
	{
		set { rotationY = value; }
	}

	public float rotationY;
	private float prevRotationY;
	public bool snapHeight;
	private LevelElement levelElement;

	public virtual void Awake ()
	{
		usedRenderer = renderer;
		levelElement = GetComponent<LevelElement> ();
	}

	/// <summary>
	/// Runs whenever the editor updates the scene, so a moved element snaps at once.
	/// </summary>
	void Update ()
	{
		Snap ();
	}

	/// <summary>
	/// Puts the element on the grid (x and z), turns it to rotationY (rounded to rotationStep when
	/// snapRotation is on) and, with snapHeight, sets the bottom of its bounds on the ground below.
	/// A FixedHeightMovementHelper keeps its height.
	/// </summary>
	public void Snap ()
	{
		Vector3 before = transform.position;
		Quaternion beforeRotation = transform.rotation;
		Vector3 position = before;
		if (gridSizeLocal > 0)
		{
			position.x = Mathf.Round (position.x / gridSizeLocal) * gridSizeLocal;
			position.z = Mathf.Round (position.z / gridSizeLocal) * gridSizeLocal;
		}
		transform.position = position;

		if (snapRotation && rotationStep > 0)
			rotationY = Mathf.Round (rotationY / rotationStep) * rotationStep;
		if (rotationY != prevRotationY)
		{
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, rotationY, transform.eulerAngles.z);
			prevRotationY = rotationY;
		}

		if (snapHeight && !(this is FixedHeightMovementHelper))
			SnapToGround ();

		if (transform.position != before || transform.rotation != beforeRotation)
			Debug.Log (GetType ().Name + ": " + name + " snapped to " + transform.position + " turned " + rotationY + ", bounds " + GetBounds ().center + " size " + GetBounds ().size);
	}

	/// <summary>
	/// The box that is set on the ground: the element's renderer.
	/// </summary>
	protected virtual Bounds GetBounds ()
	{
		return usedRenderer.bounds;
	}

	/// <summary>
	/// Casts a ray down from the middle of the bounds; the element's own colliders are off while it
	/// looks, so the ray finds what lies under it.
	/// </summary>
	void SnapToGround ()
	{
		Bounds bounds = GetBounds ();
		levelElement.SetCollidersState (false);
		RaycastHit hit;
		bool grounded = Physics.Raycast (new Ray (bounds.center, Vector3.down), out hit);
		levelElement.SetCollidersState (true);
		if (grounded)
			transform.position += new Vector3 (0, hit.point.y - bounds.min.y, 0);
	}
}
