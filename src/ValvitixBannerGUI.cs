using UnityEngine;

public class ValvitixBannerGUI : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event.
	/// </summary>
	void OnGUI (){
		
	}
}
