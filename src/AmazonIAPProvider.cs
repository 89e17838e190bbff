using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Purchase, restore and setup calls return at once. Only PurchaseFail forwards anything, and it
/// has no caller here.
/// </summary>
public class AmazonIAPProvider : MonoBehaviour
{
	bool purchaseInProgress = false;
	bool restoreInProgress=false;

	public event AdActionString PurchaseSucesfullEvent;
	public event AdActionString PurchaseFailEvent;
	public event AdAction RestoreInappsSuccessfullEvent;
	public event AdAction RestoreInappsFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction InitInappsSuccessfullEvent;

	private void OnFalseBackFromBackground()
	{
		return;
	}

	private void OnInitInappsSuccessfull(List<string> stringList, List<AmazonItem> receiptList)
	{
		return;
	}
	

	protected void OnPurchaseSucesfull(string key)
	{
		if (PurchaseSucesfullEvent != null)
			PurchaseSucesfullEvent(key);
	}

	protected void OnPurchaseFail(string key)
	{
        if (PurchaseFailEvent != null)
            PurchaseFailEvent(key);
	}
	
	protected void OnRestoreInappsSuccesssfull()
	{
		if (RestoreInappsSuccessfullEvent != null)
			RestoreInappsSuccessfullEvent();
	}
	
	protected void OnRestoreInappsFail()
	{
		if (RestoreInappsFailEvent != null)
			RestoreInappsFailEvent();
	}

	private void PurchaseFail(string inapp)
	{
		
		
		
		OnPurchaseFail(inapp);
	}

	private void RestoreFail(string info)
	{
		
	}

	private void RestoreSuccessfull()
	{
		
	}

	public void Initialize(Transform parent)
	{
		return;
	}



	public void InitInapps(string[] keys)
	{
		return;
	}

	public void BuyInapp(string key)
	{
		return ;
	}

	public void RestoreInapps()
	{
		return ;
	}



	void OnApplicationPause(bool pause)
	{
		return;
	}
}
