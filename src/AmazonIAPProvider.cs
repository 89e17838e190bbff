/*
 * Hooks the AmazonIAPClient static events in Initialize and turns the item-data, purchase-fail and
 * restore results into its own events. InitInapps, BuyInapp and RestoreInapps only forward to the
 * client, so their results arrive later through the events. BuyInapp raises
 * FalseBackFromBackgroundEvent before the purchase screen opens, so the pause that screen causes
 * is not taken for a real trip to the background.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Amazon in-app purchasing wrapper; the item list, purchase and restore results reach the game
/// through events.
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
		if (FalseBackFromBackgroundEvent != null)
			FalseBackFromBackgroundEvent();
	}

	private void OnInitInappsSuccessfull(List<string> stringList, List<AmazonItem> receiptList)
	{
		// The item and receipt lists are not passed on; listeners learn only that the data
		// arrived.
		if (InitInappsSuccessfullEvent != null)
			InitInappsSuccessfullEvent();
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
		purchaseInProgress = false;
		OnPurchaseFail(inapp);
	}

	private void RestoreFail(string info)
	{
		restoreInProgress = false;
		OnRestoreInappsFail();
	}

	private void RestoreSuccessfull()
	{
		restoreInProgress = false;
		OnRestoreInappsSuccesssfull();
	}

	public void Initialize(Transform parent)
	{
		transform.parent = parent;
		// The handlers are hooked here, so Initialize must run before InitInapps, BuyInapp or
		// RestoreInapps for their results to reach the events.
		AmazonIAPClient.ItemDataLoadedEvent += OnInitInappsSuccessfull;
		AmazonIAPClient.PurchaseFailedEvent += PurchaseFail;
		AmazonIAPClient.RestoreSucceededEvent += RestoreSuccessfull;
		AmazonIAPClient.RestoreFailedEvent += RestoreFail;
	}



	public void InitInapps(string[] keys)
	{
		AmazonIAPClient.RequestItemData(keys);
	}

	public void BuyInapp(string key)
	{
		purchaseInProgress = true;
		OnFalseBackFromBackground();
		AmazonIAPClient.Purchase(key);
	}

	public void RestoreInapps()
	{
		restoreInProgress = true;
		AmazonIAPClient.Restore();
	}



	void OnApplicationPause(bool pause)
	{
		return;
	}
}
