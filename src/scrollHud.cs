using UnityEngine;

/// <summary>
/// Caches its transform on wake; the fixed step does nothing yet.
/// </summary>
public class scrollHud : MonoBehaviour {
private Transform thisTransform;

	// Use this for initialization
	void Awake ()
	{
		thisTransform = transform;
	}
	
	void FixedUpdate ()
	{
	}
}
