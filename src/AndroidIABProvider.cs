/*
 * Drives Android in-app billing through a Java plugin and turns its results into events.
 * Initialize hands the plugin this object's name and the billing key. InitInapps stores the
 * product keys and queries their inventory. BuyInapp and RestoreInapps mark their request as in
 * progress and then call the plugin. The private handlers clear those flags and raise the matching
 * fail or success event.
 */
using ex2D.util;
using UnityEngine;

public class AndroidIABProvider : MonoBehaviour
{
	//Internal variables
	
	bool purchaseInProgress = false;
	bool restoreInProgress = false;
	
	public event AdActionString PurchaseSucesfullEvent;
	public event AdActionString PurchaseFailEvent;
	public event AdAction RestoreInappsSuccessfullEvent;
	public event AdAction RestoreInappsFailEvent;
	public event AdAction FalseBackFromBackgroundEvent;
	public event AdAction InitInappsSuccessfullEvent;
	
	//Events firering.
	private void OnInitInappsSuccessfull() { if(InitInappsSuccessfullEvent != null) InitInappsSuccessfullEvent(); }
	private void OnFalseBackFromBackground() { if(FalseBackFromBackgroundEvent != null) FalseBackFromBackgroundEvent(); }
	protected void OnPurchaseSucesfull(string key) { if(PurchaseSucesfullEvent != null) PurchaseSucesfullEvent(key); }
	protected void OnPurchaseFail(string key) { if(PurchaseFailEvent != null) PurchaseFailEvent(key); }
	protected void OnRestoreInappsSuccesssfull() { if(RestoreInappsSuccessfullEvent != null) RestoreInappsSuccessfullEvent(); }
	protected void OnRestoreInappsFail() { if(RestoreInappsFailEvent != null) RestoreInappsFailEvent(); }

#region In App Billing stuff methods

	#region Variables
	
	private string[] inapps;
	#endregion

	#region Interface members

	/// <summary>
	/// The flag is cleared before the event is raised, so handlers see no purchase pending.
	/// </summary>
	private void PurchaseFail(string inapp)
	{
		purchaseInProgress = false;
		OnPurchaseFail(inapp);
	}

	// Active this event when any error appears.
	private void RestoreFail(string info)
	{
		// The info text is not passed on; the event carries no details of the error.
		restoreInProgress = false;
		OnRestoreInappsFail();
	}
	
	/// <summary>
	/// Raised when [restore successfull].
	/// </summary>
	private void RestoreSuccessfull()
	{
		restoreInProgress = false;
		OnRestoreInappsSuccesssfull();
	}
	#endregion
#endregion
	
	const string PluginClass = "com.plugins.billing.BillingPlugin";

	public void Initialize(Transform parent, string[] ids)
	{
		transform.parent = parent;
		Initialize(ids);
	}
	/// <summary>
	/// The first id is the app's billing key.
	/// </summary>
	public void Initialize(string[] ids)
	{
		// If ids is empty, an empty key is sent instead of reading ids[0].
		new AndroidJavaClass(PluginClass).CallStatic("init", gameObject.name, ids.Length > 0 ? ids[0] : "");
	}
	public void InitInapps(string[] keys)
	{
		inapps = keys;
		// The cast to object keeps the array as a single argument; without it, the string array
		// would be spread over CallStatic's params list.
		new AndroidJavaClass(PluginClass).CallStatic("queryInventory", (object)keys);
	}
	
	/// <summary>
	/// Buies the inapp.
	/// </summary>
	/// <param name='key'>
	/// Key.
	/// </param>
	public void BuyInapp(string key)
	{
		purchaseInProgress = true;
		// Raised before the plugin is asked for the purchase.
		OnFalseBackFromBackground();
		new AndroidJavaClass(PluginClass).CallStatic("purchase", key);
	}
	
	/// <summary>
	/// Restores the inapps.
	/// </summary>
	public void RestoreInapps()
	{
		// Nothing here stops a second restore while one is pending; the flag is cleared only by
		// RestoreFail or RestoreSuccessfull.
		restoreInProgress = true;
		new AndroidJavaClass(PluginClass).CallStatic("restore");
	}
	
	void OnApplicationPause(bool pause) {}
}
