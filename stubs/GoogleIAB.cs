// Stand-in for the Google Play billing plugin: billing is supported, nothing is owned and every
// purchase goes unpaid unless a test pays (SetPaying) or owns items (Own); answers come on a later frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase {
	/// <summary>
	/// Only Purchased exists here, while the real enum also has states for cancelled and refunded
	/// purchases.
	/// </summary>
	public enum GooglePurchaseState { Purchased }

	public string productId;
	public GooglePurchaseState purchaseState;

	public GooglePurchase(string productId, GooglePurchaseState purchaseState) {
		this.productId = productId;
		this.purchaseState = purchaseState;
	}
}

/// <summary>
/// Empty here, while the real SKU info carries the product id, title, price and description.
/// </summary>
public class GoogleSkuInfo {
}

public static class GoogleIABManager {
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public static class GoogleIAB {
	static bool paying = false;
	static readonly List<string> owned = new List<string>();

	// Test hooks: the next purchases are paid; an item is owned.
	public static void SetPaying(bool pay) {
		paying = pay;
	}

	public static void Own(string productId) {
		if (!owned.Contains(productId)) owned.Add(productId);
	}

	public static void Reset() {
		paying = false;
		owned.Clear();
		GoogleIABManager.billingSupportedEvent = null;
		GoogleIABManager.billingNotSupportedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.consumePurchaseSucceededEvent = null;
		GoogleIABManager.consumePurchaseFailedEvent = null;
	}

	public static void setAutoVerifySignatures(bool verify) {
		Debug.Log("GoogleIAB: setAutoVerifySignatures " + verify);
	}

	/// <summary>
	/// The key is ignored here and billing is always reported as supported, while the real plugin
	/// checks with the store and may fire billingNotSupportedEvent.
	/// </summary>
	public static void init(string publicKey) {
		Debug.Log("GoogleIAB: init");
		EngineHost.Later(() => GoogleIABManager.billingSupportedEvent?.Invoke());
	}

	public static void queryInventory(string[] skus) {
		Debug.Log("GoogleIAB: queryInventory " + string.Join(", ", skus));
		EngineHost.Later(() => {
			string[] ids = skus.Distinct().ToArray();
			List<GooglePurchase> purchases = ids.Where(owned.Contains)
				.Select(id => new GooglePurchase(id, GooglePurchase.GooglePurchaseState.Purchased)).ToList();
			List<GoogleSkuInfo> infos = ids.Select(id => new GoogleSkuInfo()).ToList();
			GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, infos);
		});
	}

	public static void purchaseProduct(string productId) {
		Debug.Log("GoogleIAB: purchaseProduct " + productId);
		EngineHost.Later(() => {
			if (owned.Contains(productId)) {
				Fail(GoogleIABManager.purchaseFailedEvent, "purchase of " + productId + " refused: item already owned");
			} else if (!paying) {
				Fail(GoogleIABManager.purchaseFailedEvent, "purchase of " + productId + " refused: unpaid");
			} else {
				owned.Add(productId);
				Debug.Log("GoogleIAB: purchased " + productId);
				GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase(productId, GooglePurchase.GooglePurchaseState.Purchased));
			}
		});
	}

	public static void consumeProduct(string productId) {
		Debug.Log("GoogleIAB: consumeProduct " + productId);
		EngineHost.Later(() => {
			if (!owned.Remove(productId)) {
				Fail(GoogleIABManager.consumePurchaseFailedEvent, "consume of " + productId + " refused: item not owned");
			} else {
				Debug.Log("GoogleIAB: consumed " + productId);
				GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase(productId, GooglePurchase.GooglePurchaseState.Purchased));
			}
		});
	}

	static void Fail(Action<string> handler, string error) {
		Debug.Log("GoogleIAB: " + error);
		if (handler != null) handler(error);
	}
}
