// Stand-in for the Google Play billing Java plugin (a store, not rebuilt): it knows the products
// it was asked about and owns none; a purchase is not paid, so it fails, and a restore finds
// nothing. Answers reach the adapter's object a frame later.
using UnityEngine;

[JavaClass("com.plugins.billing.BillingPlugin")]
public static class BillingPlugin
{
	static string listener;

	public static void init(string objectName, string key)
	{
		listener = objectName;
		Debug.Log("Billing: connected");
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("Billing: products " + string.Join(", ", skus));
		UnityPlayer.UnitySendMessage(listener, "OnInitInappsSuccessfull", "");
	}

	public static void purchase(string sku)
	{
		Debug.Log("Billing: " + sku + " not paid");
		UnityPlayer.UnitySendMessage(listener, "PurchaseFail", sku);
	}

	public static void restore()
	{
		Debug.Log("Billing: nothing to restore");
		UnityPlayer.UnitySendMessage(listener, "RestoreSuccessfull", "");
	}
}
