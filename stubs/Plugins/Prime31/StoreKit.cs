// Stand-in for the Prime31 StoreKit plugin (a store, not rebuilt): it lists the products it is
// asked about and owns none; a purchase is not paid, so it fails, and a restore finds nothing.
// Answers come a frame later through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoreKitTransaction
{
	public string productIdentifier;
}

public static class StoreKitPlugin
{
	public static event Action<List<StoreKitProduct>> ProductListReceived;
	public static event Action<StoreKitTransaction> PurchaseSucceeded;
	public static event Action<string> PurchaseFailed;
	public static event Action RestoreSucceeded;
	public static event Action<string> RestoreFailed;

	public static void RequestProductData(string[] productIdentifiers)
	{
		List<StoreKitProduct> products = new List<StoreKitProduct>();
		foreach (string id in productIdentifiers)
			products.Add(new StoreKitProduct { productIdentifier = id });
		Debug.Log("StoreKit: products " + string.Join(", ", productIdentifiers));
		SdkAnswers.Later(() => { if (ProductListReceived != null) ProductListReceived(products); });
	}

	public static void PurchaseInapp(string productIdentifier)
	{
		Debug.Log("StoreKit: " + productIdentifier + " not paid");
		SdkAnswers.Later(() => { if (PurchaseFailed != null) PurchaseFailed(productIdentifier); });
	}

	public static void RestoreInapps()
	{
		Debug.Log("StoreKit: nothing to restore");
		SdkAnswers.Later(() => { if (RestoreSucceeded != null) RestoreSucceeded(); });
	}
}
