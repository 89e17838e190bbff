// Stand-in for the BlackBerry in-app payment SDK (a store, not rebuilt): it lists the goods it is
// asked about and owns none; a purchase is not paid, so it fails, and a restore finds nothing.
// Answers come a frame later through its events; nothing raises a successful purchase.
using System;
using Blackberry.Inapppayment.Events;
using Blackberry.Inapppayment.Model;
using UnityEngine;

namespace Blackberry.Inapppayment.Model
{
	/// <summary>A digital good of the app, by its SKU.</summary>
	public class DigitalGood
	{
		public string sku;
	}
}

namespace Blackberry.Inapppayment.Events
{
	/// <summary>The payment service's answers.</summary>
	public static class PaymentEvents
	{
		public static event Action<DigitalGood[]> GoodsReceived;
		/// <summary>Never raised here: the stand-in takes no payment.</summary>
		public static event Action<string> PurchaseSucceeded;
		public static event Action<string> PurchaseFailed;
		public static event Action RestoreSucceeded;
		public static event Action<string> RestoreFailed;

		internal static void RaiseGoodsReceived(DigitalGood[] goods) { if (GoodsReceived != null) GoodsReceived(goods); }
		internal static void RaisePurchaseFailed(string sku) { if (PurchaseFailed != null) PurchaseFailed(sku); }
		internal static void RaiseRestoreSucceeded() { if (RestoreSucceeded != null) RestoreSucceeded(); }
	}
}

namespace Blackberry.Inapppayment.Controller
{
	/// <summary>Asks the payment service for goods, purchases and restores.</summary>
	public static class PaymentController
	{
		public static void RequestGoods(string[] skus)
		{
			DigitalGood[] goods = new DigitalGood[skus.Length];
			for (int i = 0; i < skus.Length; i++)
				goods[i] = new DigitalGood { sku = skus[i] };
			Debug.Log("BlackBerry Payment: goods " + string.Join(", ", skus));
			SdkAnswers.Later(() => PaymentEvents.RaiseGoodsReceived(goods));
		}

		public static void Purchase(string sku)
		{
			Debug.Log("BlackBerry Payment: " + sku + " not paid");
			SdkAnswers.Later(() => PaymentEvents.RaisePurchaseFailed(sku));
		}

		public static void RestorePurchases()
		{
			Debug.Log("BlackBerry Payment: nothing to restore");
			SdkAnswers.Later(() => PaymentEvents.RaiseRestoreSucceeded());
		}
	}
}
