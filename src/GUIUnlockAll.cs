/*
 * Hides the Unlock object at Start; the button asks the store for the all-levels purchase item.
 */
using UnityEngine;

using Settings;

public class GUIUnlockAll : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		GameObject.Find("Unlock").SetActiveRecursively(false);
	}
	
	void OnGUI ()
	{
		if(GUI.Button(new Rect(10, 1060, 145, 20), "Unlock All"))
		{
			IAP.StoreManager.Instance.TryPurchuase(IAP.IAPItemID.iap_level_all, true);
		}
			
        
    }
}
