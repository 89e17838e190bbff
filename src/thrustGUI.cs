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
	}
	
	// Update is called once per frame
	void Update () {
	}
}
