using UnityEngine;

public class GUIShowPromo : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// GameObject.Find returns only active objects, so the panel must be active when Start
		// runs.
		GameObject.Find("PromoPanel").SetActiveRecursively(false);
	}

	void OnGUI ()
	{
		if (GUI.Button (new Rect (10, 170, 145, 20), "Show Promo"))
		{
			GameObject.Find("PromoPanel").SetActiveRecursively(true);
		}	
	}
}
