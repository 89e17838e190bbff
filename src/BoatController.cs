using UnityEngine;


/// <summary>
/// The last BoatController to wake becomes the static instance; on the water it drives the boat
/// by the player's input.
/// </summary>
public class BoatController : MonoBehaviour {
	private static BoatController instance;
	public bool canControl = true;
	public AudioClip engineSound;
	public Transform engineSpume;
	public float mass = 800;
	public float motorForce = 5;
	public int rudderSensivity = 5;
	public float steerSensivity = 10f;
	public bool autoReverse;
	public float angularDrag = 0.05f;
	public float cogY = -0.5f;
	public int volume = 0;
	public float clampedMaxTorqueValue = 2;
	private float rpmPitch = 1;
	private WaterSurface waterSurface;
	private bool onWaterSurface = true;
	private bool waterSurfaceInitialized = false;
	private int waterSurfaceLayer = 0;
	
	void Awake()
	{
		
		// A later Awake overwrites this reference.
		instance = this;
		
	}
	
	/// <summary>
	/// On the water the motor pushes the boat by the player's forward input and the rudder turns it.
	/// </summary>
	void FixedUpdate()
	{
		if (!canControl || !onWaterSurface)
			return;
		PlayerInput.PlayerInputVector input = PlayerInput.Instance.GetPlayerInputVector();
		rigidbody.AddRelativeForce(Vector3.forward * input.forwardBackInput * motorForce, ForceMode.Acceleration);
		transform.Rotate(new Vector3(0, input.leftRightInput * steerSensivity * Time.fixedDeltaTime * Time.timeScale, 0));
	}
	
	/// <summary>
	/// The boat is on the water while it stays in a collider of the water surface's layer.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if (!waterSurfaceInitialized)
		{
			waterSurfaceLayer = LayerMask.NameToLayer("Water");
			waterSurfaceInitialized = true;
		}
		if (col.gameObject.layer == waterSurfaceLayer)
		{
			waterSurface = col.GetComponent<WaterSurface>();
			onWaterSurface = true;
		}
	}

}
