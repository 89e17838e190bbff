using UnityEngine;

public class SetFPS : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// A request only; the platform or vsync can cap or ignore it.
		Application.targetFrameRate = 60;
		Debug.Log("SetFPS: target frame rate " + Application.targetFrameRate);
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
