/*
 * Plays airplane warning and explosion sounds, raises a delayed respawn event and keeps the last
 * saved airplane state, all through one live instance. The static methods reach that instance
 * through `instance`, which Awake sets and OnDestroy clears, so calls made before Awake or after
 * destruction do nothing. SaveAirplaneData moves the current saved state into the previous slot
 * before replacing it and stamps the level time. OnRespawnAirplane_call waits one frame in a
 * coroutine before firing RespawnAirplane.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AirPlaneDestroyCollider : MonoBehaviour 
{
	public ColliderTypes colliderType = ColliderTypes.airPlane;
}

public class AirplaneSavedPosition 
{
	public bool wasOnLand;
}

public class AirplaneManager : MonoBehaviour
{
	public bool isDeviceSlow = false;
	public bool isMiddleSlow = false;
	public GameObject airplane;
	public static bool saveAirplaneData;
	public static AirplaneSavedPosition airplaneSavedPosition;
	public static AirplaneSavedPosition previousAirplaneSavedPosition;		// Posizioni del veivolo prima del savedPosition usate in caso il gioco non salva savedPosition correttamente
	public bool onland = false;
	
	public AudioSource sound_OverSpeed;
	public AudioSource sound_terrain;
	public AudioSource sound_explos;
	public static float savedTimeSinceLvlLoaded;

	public Camera airplaneCamera;
	public GameObject arrow_north;
	public GameObject arrow_compass_rot_bone;
	public GameObject arrow_speedMeter;
	public GameObject arrowTexture;
	public GameObject searchModeWarning;
	public SkinnedMeshRenderer lifeBoatVisable;
	/// <summary>
	/// Static, so its subscribers belong to the class rather than to any one manager and stay
	/// attached when the instance is replaced.
	/// </summary>
	public static event RespawnAirplaneDelgate RespawnAirplane;
	public event ShowLandingPlaceDelgate ShowLandingPlace;
	/// <summary>
	/// The last manager to run Awake; the static wrappers below go through it.
	/// </summary>
	private static AirplaneManager instance = null;

    protected void OnRespawnAirplane()
    {
        if (RespawnAirplane != null)
            RespawnAirplane();
    }

    protected void OnShowLandingPlace(bool show)
    {
        if (ShowLandingPlace != null)
            ShowLandingPlace(show);
    }

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
	}

	/// <summary>
	/// Public entry point that raises this instance's ShowLandingPlace event with the given flag.
	/// </summary>
	public void ShowLandingPlacee(bool show)
	{
		OnShowLandingPlace(show);
	}

    private void HandleLevelLoaded()
    {
    }

	void OnDestroy()
	{
		// Cleared only if it still points here, so destroying an older manager does not drop a
		// newer one that has already replaced it.
		if (instance == this)
			instance = null;
	}

    /// <summary>
    /// Funzione che setta le variabili alla classe airplane a quelle di default
    /// </summary>
	void ResetVal()
	{
	}

	void HandleGameStarted()
	{
	}
	
	void HandleGameRestart()
	{
	}
	
	void HandleGameFinished()
	{
	}
	
	public static void PlayExplosion()
	{
		if (instance != null)
			instance.playExplosion();
	}

	private void playExplosion()
	{
		sound_explos.Play();
	}

    public static void OnRespawnAirplane_call()
    {
        if (instance != null)
            instance.onRespawnAirplane_call();
    }

	public static void PlayOverSpeedLandingWarning()
	{
		if (instance != null)
			instance.playOverSpeedLandingWarning();
	}

	private void playOverSpeedLandingWarning()
	{
		sound_OverSpeed.Play();
	}
	
	public static void PlayTerrainWarning()
	{
		if (instance != null)
			instance.playTerrainWarning();
	}

	private void playTerrainWarning()
	{
		sound_terrain.Play();
	}

	/// <summary>
	/// Only the on-land flag and the time are kept; the position and rotation are not.
	/// </summary>
	public void SaveAirplaneData(Vector3 pos, Vector3 rot, bool onLand)
	{
		// The old state becomes the fallback, possibly null on the first call, before a fresh
		// object takes its place.
		previousAirplaneSavedPosition = airplaneSavedPosition;
		airplaneSavedPosition = new AirplaneSavedPosition();
		airplaneSavedPosition.wasOnLand = onLand;
		saveAirplaneData = true;
		// Seconds since the current level loaded, recorded with the save.
		savedTimeSinceLvlLoaded = Time.timeSinceLevelLoad;
	}

	private void onRespawnAirplane_call()
	{
		// The coroutine runs on this component, so Unity stops it if the object is deactivated or
		// destroyed before the frame passes.
		StartCoroutine(delayRespawnAnimation());
	}

	IEnumerator delayRespawnAnimation()
	{
        // Yielding null defers the event to the next frame.
        yield return null;
        OnRespawnAirplane();
	}
}
