using UnityEngine;

public class thrustGUI : MonoBehaviour {
/// <summary>
/// Static, so every script reads one shared thrust value without a reference to this component.
/// </summary>
static public int thrust = 0;
public float updateInterval = 0.5F;
    private float timeleft; // Left time for current interval
	// Use this for initialization
	void Start () {
		timeleft = updateInterval;
	}
	
	/// <summary>
	/// Every updateInterval seconds the thrust is taken again: the player's throttle in percent.
	/// </summary>
	void Update () {
		timeleft -= Time.deltaTime;
		if (timeleft <= 0.0f) {
			thrust = Mathf.RoundToInt(PlayerInput.Instance.Throttle * 100);
			timeleft = updateInterval;
		}
	}

	void OnGUI () {
		GUI.Label(new Rect(10, 10, 120, 20), "Thrust " + thrust);
	}
}
