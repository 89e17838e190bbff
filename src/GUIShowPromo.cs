using UnityEngine;

public class GUIShowPromo : MonoBehaviour
{
	// The panel found at Start: once hidden, Find no longer finds it.
	private GameObject promoPanel;

	// Use this for initialization
	void Start ()
	{
		// GameObject.Find returns only active objects, so the panel must be active when Start
		// runs.
		promoPanel = GameObject.Find("PromoPanel");
		promoPanel.SetActiveRecursively(false);
	}

	void OnGUI ()
	{
		if (GUI.Button (new Rect (10, 170, 145, 20), "Show Promo"))
		{
			Debug.Log("GUIShowPromo: promo panel shown");
			promoPanel.SetActiveRecursively(true);
		}	
	}
}
