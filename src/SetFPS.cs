using UnityEngine;

public class SetFPS : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// A request only; the platform or vsync can cap or ignore it.
		Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
