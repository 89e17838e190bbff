// Stand-in for the Amazon in-app purchasing client (a store, not rebuilt): it lists the products
// it is asked about and owns none; a purchase is not paid, so it fails, and a restore finds
// nothing. Answers come a frame later through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AmazonItem
{
	public string sku;
}

public static class AmazonIAPClient
{
	/// <summary>The skus the store does not know, and the items it lists.</summary>
	public static event Action<List<string>, List<AmazonItem>> ItemDataLoadedEvent;
	public static event Action<string> PurchaseFailedEvent;
	public static event Action RestoreSucceededEvent;
	public static event Action<string> RestoreFailedEvent;

	public static void RequestItemData(string[] skus)
	{
		List<AmazonItem> items = new List<AmazonItem>();
		foreach (string sku in skus)
			items.Add(new AmazonItem { sku = sku });
		Debug.Log("AmazonIAP: products " + string.Join(", ", skus));
		SdkAnswers.Later(() => { if (ItemDataLoadedEvent != null) ItemDataLoadedEvent(new List<string>(), items); });
	}

	public static void Purchase(string sku)
	{
		Debug.Log("AmazonIAP: " + sku + " not paid");
		SdkAnswers.Later(() => { if (PurchaseFailedEvent != null) PurchaseFailedEvent(sku); });
	}

	public static void Restore()
	{
		Debug.Log("AmazonIAP: nothing to restore");
		SdkAnswers.Later(() => { if (RestoreSucceededEvent != null) RestoreSucceededEvent(); });
	}
}
