/*
 * Wraps Amazon in-app purchasing. The first instance's Awake registers the response listeners and
 * marks the service ready. Purchase stores one static success/failure pair before sending the SKU
 * request. The purchase response fires one of the two callbacks and then clears both, so only the
 * latest purchase's callbacks are held. Calling Purchase before any Awake has run fails
 * immediately.
 */
using UnityEngine;
using com.amazon.device.iap.cpt;
using System;

public class Amazon : MonoBehaviour {

	private static IAmazonIapV2 iapService = AmazonIapV2Impl.Instance;

	static Action onSuccess = null;
	static Action onFailed = null;

	static bool isInited = false;

	public static void Purchase(string id, Action onSuccess, Action onFailed) {
		if (!isInited) {
			if (onFailed != null) onFailed();
			return;
		}

		Amazon.onSuccess = onSuccess;
		Amazon.onFailed = onFailed;

		iapService.Purchase(new SkuInput {
			Sku = id
			});
	}

	private void Awake() {
		// Later copies destroy themselves, so the listeners are registered only once and the first
		// object survives scene loads.
		if (isInited) {
			DestroyImmediate(gameObject);
			return;
		}

		iapService.AddPurchaseResponseListener(PurchaseEventHandler);
		iapService.AddGetUserDataResponseListener(UserDataEventHandler);
		iapService.AddGetProductDataResponseListener(ProductDataEventHandler);
		iapService.AddGetPurchaseUpdatesResponseListener(PurchaseUpdatesEventHandler);

		isInited = true;

		DontDestroyOnLoad(gameObject);
	}

	private void PurchaseEventHandler(PurchaseResponse args)
	{
		if (args == null) {
			if (onFailed != null) onFailed();
			onFailed = null;
			onSuccess = null;
			return;
		}

		string status = args.Status;
		// The status is trimmed and upper-cased before comparing, so "successful" or " Successful
		// " also count as success.
		if (!string.IsNullOrEmpty(status) && (status.Trim().ToUpper() == "SUCCESSFUL")) {
			if (onSuccess != null) onSuccess();
		}
		else {
			if (onFailed != null) onFailed();
		}

		onFailed = null;
		onSuccess = null;
	}

	private void UserDataEventHandler(GetUserDataResponse args)
	{
	}

	private void ProductDataEventHandler(GetProductDataResponse args)
	{
	}

	private void PurchaseUpdatesEventHandler(GetPurchaseUpdatesResponse args)
	{
	}
}
