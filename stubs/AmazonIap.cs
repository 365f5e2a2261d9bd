// Stand-in for the Amazon In-App Purchasing plugin: purchases go unpaid (Status "FAILED") unless a
// test pays (AmazonIapV2Impl.SetPaying); responses come on a later frame.
using UnityEngine;

namespace com.amazon.device.iap.cpt {

	public class SkuInput {
		public string Sku;
	}

	/// <summary>
	/// Carries only Status here, while the real response also holds the request id, user data and
	/// receipt.
	/// </summary>
	public class PurchaseResponse {
		public string Status;
	}

	public class GetUserDataResponse {
	}

	public class GetProductDataResponse {
	}

	public class GetPurchaseUpdatesResponse {
	}

	public delegate void PurchaseResponseDelegate(PurchaseResponse response);
	public delegate void GetUserDataResponseDelegate(GetUserDataResponse response);
	public delegate void GetProductDataResponseDelegate(GetProductDataResponse response);
	public delegate void GetPurchaseUpdatesResponseDelegate(GetPurchaseUpdatesResponse response);

	public interface IAmazonIapV2 {
		void Purchase(SkuInput skuInput);
		void AddPurchaseResponseListener(PurchaseResponseDelegate listener);
		void AddGetUserDataResponseListener(GetUserDataResponseDelegate listener);
		void AddGetProductDataResponseListener(GetProductDataResponseDelegate listener);
		void AddGetPurchaseUpdatesResponseListener(GetPurchaseUpdatesResponseDelegate listener);
	}

	public class AmazonIapV2Impl : IAmazonIapV2 {
		public static readonly IAmazonIapV2 Instance = new AmazonIapV2Impl();

		static bool paying = false;

		/// <summary>
		/// The user-data, product-data and purchase-update listeners are stored but never called
		/// here, while the real plugin answers its requests through them.
		/// </summary>
		PurchaseResponseDelegate purchaseListeners;
		GetUserDataResponseDelegate userDataListeners;
		GetProductDataResponseDelegate productDataListeners;
		GetPurchaseUpdatesResponseDelegate purchaseUpdatesListeners;

		AmazonIapV2Impl() {
		}

		// Test hook: the next purchases are paid.
		public static void SetPaying(bool pay) {
			paying = pay;
		}

		// Listeners stay: the game registers them once per process.
		public static void Reset() {
			paying = false;
		}

		public void Purchase(SkuInput skuInput) {
			Debug.Log("AmazonIap: Purchase " + skuInput.Sku);
			EngineHost.Later(() => {
				Debug.Log("AmazonIap: " + skuInput.Sku + (paying ? " paid" : " unpaid"));
				if (purchaseListeners != null) purchaseListeners(new PurchaseResponse { Status = paying ? "SUCCESSFUL" : "FAILED" });
			});
		}

		public void AddPurchaseResponseListener(PurchaseResponseDelegate listener) {
			purchaseListeners += listener;
		}

		public void AddGetUserDataResponseListener(GetUserDataResponseDelegate listener) {
			userDataListeners += listener;
		}

		public void AddGetProductDataResponseListener(GetProductDataResponseDelegate listener) {
			productDataListeners += listener;
		}

		public void AddGetPurchaseUpdatesResponseListener(GetPurchaseUpdatesResponseDelegate listener) {
			purchaseUpdatesListeners += listener;
		}
	}
}
