using UnityEngine;

public class AmazonTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Draws nothing.
	/// </summary>
	void OnGUI()
	{
		return ;
	}

}
