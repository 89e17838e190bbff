using UnityEngine;

[ExecuteInEditMode]
public class MovementHelper : MonoBehaviour
{
	public bool snapRotation;

	/// <summary>
	/// Private, but Unity stores it through SerializeField. GridSize can only write it.
	/// </summary>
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
	}

	public void Snap ()
	{
	}
}
