using UnityEngine;

public class BubbleMovment : MonoBehaviour {
	public float speed=0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves upward by speed units per second in local space.
		transform.Translate (new Vector2(0,speed*Time.deltaTime));
	}
}
