using UnityEngine;


/// <summary>
/// The last BoatController to wake becomes the static instance; it has no per-frame or trigger
/// behaviour.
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
	
	void FixedUpdate()
	{
		
	}
	
	void OnTriggerStay(Collider col)
	{
		
	}

}
