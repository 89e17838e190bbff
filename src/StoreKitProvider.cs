#if UNITY_IPHONE
using UnityEngine;
using System.Collections.Generic;

public class StoreKitProvider : MonoBehaviour
{
	#region VARIABLES
	private bool purchaseInProgress;
	private bool restoreInProgress;
	private PreIAPPopup prePopup;
	#endregion

	#region EVENTS
	public event AdActionString StoreFailToOpenEvent;

	public event AdActionString StoreIsOpenEvent;

	public event AdActionString StoreWasClosedEvent;

	public event AdActionString PurchaseSucesfullEvent;

	public event AdActionString PurchaseFailEvent;

	public event AdAction RestoreInappsSuccessfullEvent;

	public event AdAction RestoreInappsFailEvent;

	public event AdAction FalseBackFromBackgroundEvent;

	public event AdAction InitInappsSuccessfullEvent;

	public event AdAction InitInappsFailEvent;

	public event AdAction DisableAllTouchesEvent;

	public event AdAction EnableAllTouchesEvent;
	#endregion

	#region PUBLIC METHODS
	/* 
	 * Store is open
	 */
	public void StoreIsOpen (string appid){}

	/* 
	 * Open store failed
	 */
	public void StoreFailToOpen (string appid){}

	/* 
	 * Store was closed
	 */
	public void StoreWasClosed (string appid){}
	#endregion

	#region PRIVATE METHODS
	#region CALLBACKS
	private void OnDisableAllTouches(){}
	private void OnEnableAllTouches(){}

	private void OnInitInappsSuccessfull(){}
	private void OnInitInappsFail(){}

	private void OnFalseBackFromBackground(){}

	protected void OnPurchaseSucesfull(string key){}

	protected void OnPurchaseFail(string key){}

	protected void OnRestoreInappsSuccesssfull(){}

	protected void OnRestoreInappsFail(){}
	#endregion

	#region STORE_KIT_CALLBACK
	private void PurchaseSuccessfull (StoreKitTransaction transaction){}

	private void PurchaseFail(string inapp){}

	private void RestoreFail(string info){}

	private void RestoreSuccessfull(){}

	private void RecivedProductList (List<StoreKitProduct> storeKitProducts){}
	#endregion
	#endregion

	#region PUBLIC METHODS
	public void Initialize (Transform parent)
	{
	}

	public void Initialize ()
	{
	}

	public void InitInapps (string[] keys)
	{
	}

	public void BuyInapp (string key)
	{
	}

	public void UnlockInapp (string key)
	{
	}

	public void DisableInappUnlocking (string key)
	{
	}

	public void RestoreInapps ()
	{
	}

	public void DisplayAppInStore (string appId)
	{
	}

	public void DisplayAppInStore (string appId, string banner)
	{
	}
	#endregion

	#region PRIVATE METHODS
	private void OnApplicationPause (bool pause){}

	/*
	 * Purchase Inapp
	 */
	private void PurchaseInapp (string param)
	{
	}

	/*
	 * RestoreInapp
	 */
	private void RestoreInapp ()
	{
	}

	/*
	 * RequestProductData
	 */
	private static void RequestProductData (string inapp)
	{
	}
	#endregion
}
#endif
