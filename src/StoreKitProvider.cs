/*
 * Bridges StoreKitPlugin to this component's string and plain events. Initialize hooks the
 * plugin's results and adds a PreIAPPopup; BuyInapp only shows that popup. Confirming it calls
 * PurchaseInapp, which sets purchaseInProgress, disables touches and starts the plugin purchase.
 * Success or failure then clears the flag, re-enables touches and raises the matching event.
 * Restores follow the same pattern through RestoreInapp. Initialize must run before BuyInapp,
 * because the popup is created there.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreKitProvider : MonoBehaviour
{
	#region VARIABLES
	/// <summary>
	/// Set when a purchase starts and cleared by either plugin result; restoreInProgress does the
	/// same for restores.
	/// </summary>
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
	public void StoreIsOpen (string appid)
	{
		// Public so outside code can report the store state; each such method only forwards the
		// app id to its event.
		if (StoreIsOpenEvent != null)
			StoreIsOpenEvent(appid);
	}

	/* 
	 * Open store failed
	 */
	public void StoreFailToOpen (string appid)
	{
		if (StoreFailToOpenEvent != null)
			StoreFailToOpenEvent(appid);
	}

	/* 
	 * Store was closed
	 */
	public void StoreWasClosed (string appid)
	{
		if (StoreWasClosedEvent != null)
			StoreWasClosedEvent(appid);
	}
	#endregion

	#region PRIVATE METHODS
	#region CALLBACKS
	private void OnDisableAllTouches(){ if (DisableAllTouchesEvent != null) DisableAllTouchesEvent(); }
	private void OnEnableAllTouches(){ if (EnableAllTouchesEvent != null) EnableAllTouchesEvent(); }

	private void OnInitInappsSuccessfull(){ if (InitInappsSuccessfullEvent != null) InitInappsSuccessfullEvent(); }
	private void OnInitInappsFail(){ if (InitInappsFailEvent != null) InitInappsFailEvent(); }

	private void OnFalseBackFromBackground(){ if (FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }

	protected void OnPurchaseSucesfull(string key){ if (PurchaseSucesfullEvent != null) PurchaseSucesfullEvent(key); }

	protected void OnPurchaseFail(string key){ if (PurchaseFailEvent != null) PurchaseFailEvent(key); }

	protected void OnRestoreInappsSuccesssfull(){ if (RestoreInappsSuccessfullEvent != null) RestoreInappsSuccessfullEvent(); }

	protected void OnRestoreInappsFail(){ if (RestoreInappsFailEvent != null) RestoreInappsFailEvent(); }
	#endregion

	#region STORE_KIT_CALLBACK
	private void PurchaseSuccessfull (StoreKitTransaction transaction)
	{
		purchaseInProgress = false;
		OnEnableAllTouches();
		// Reports the transaction's product identifier, not the key that was passed to BuyInapp.
		OnPurchaseSucesfull(transaction.productIdentifier);
	}

	private void PurchaseFail(string inapp)
	{
		purchaseInProgress = false;
		OnEnableAllTouches();
		OnPurchaseFail(inapp);
	}

	private void RestoreFail(string info)
	{
		restoreInProgress = false;
		OnEnableAllTouches();
		// The failure info string is not passed on to subscribers.
		OnRestoreInappsFail();
	}

	private void RestoreSuccessfull()
	{
		restoreInProgress = false;
		OnEnableAllTouches();
		OnRestoreInappsSuccesssfull();
	}

	private void RecivedProductList (List<StoreKitProduct> storeKitProducts)
	{
		// The product list itself is not passed on; receiving any list counts as success.
		OnInitInappsSuccessfull();
	}
	#endregion
	#endregion

	#region PUBLIC METHODS
	public void Initialize (Transform parent)
	{
		// Reparented first, because Initialize gives the popup transform.parent.
		transform.parent = parent;
		Initialize();
	}

	/// <summary>
	/// The store's answers come to the callbacks above; a purchase is asked in the pre-purchase
	/// popup first.
	/// </summary>
	public void Initialize ()
	{
		// Each call adds another subscription, so calling Initialize twice doubles every callback
		// and adds a second popup.
		StoreKitPlugin.ProductListReceived += RecivedProductList;
		StoreKitPlugin.PurchaseSucceeded += PurchaseSuccessfull;
		StoreKitPlugin.PurchaseFailed += PurchaseFail;
		StoreKitPlugin.RestoreSucceeded += RestoreSuccessfull;
		StoreKitPlugin.RestoreFailed += RestoreFail;

		prePopup = gameObject.AddComponent<PreIAPPopup>();
		prePopup.Initialize(transform.parent);
		prePopup.BuyInappEvent += PurchaseInapp;
		// A cancel goes straight to OnPurchaseFail with its string argument. Subscribers see it as
		// a failed purchase, and touches are left alone because they were never disabled.
		prePopup.CancelBuyInappEvent += OnPurchaseFail;
	}

	public void InitInapps (string[] keys)
	{
		StoreKitPlugin.RequestProductData(keys);
	}

	public void BuyInapp (string key)
	{
		// The key fills the first two arguments and the last two are empty.
		prePopup.ShowPopup(key, key, "", "");
	}

	public void UnlockInapp (string key)
	{
	}

	public void DisableInappUnlocking (string key)
	{
	}

	public void RestoreInapps ()
	{
		// Public entry point; the private RestoreInapp handles the flag, touch and plugin steps.
		RestoreInapp();
	}

	/// <summary>
	/// The app's page in the App Store.
	/// </summary>
	public void DisplayAppInStore (string appId)
	{
		// Opens the App Store page for the id appended to a fixed store address.
		Application.OpenURL("itms-apps://itunes.apple.com/app/id" + appId);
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
		purchaseInProgress = true;
		// Touches stay disabled until PurchaseSuccessfull or PurchaseFail runs.
		OnDisableAllTouches();
		OnFalseBackFromBackground();
		StoreKitPlugin.PurchaseInapp(param);
	}

	/*
	 * RestoreInapp
	 */
	private void RestoreInapp ()
	{
		restoreInProgress = true;
		// Touches stay disabled until RestoreSuccessfull or RestoreFail runs.
		OnDisableAllTouches();
		OnFalseBackFromBackground();
		StoreKitPlugin.RestoreInapps();
	}

	/*
	 * RequestProductData
	 */
	private static void RequestProductData (string inapp)
	{
	}
	#endregion
}
