// Stand-in for the Google Mobile Ads SDK: requests never fill, so no ad event ever fires.
using System;
using UnityEngine;

#pragma warning disable 67

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public interface IInAppPurchaseResult {
		void FinishPurchase();
	}

	public interface IInAppPurchaseHandler {
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}

	public class BannerView {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("GoogleMobileAds: banner " + adUnitId + " LoadAd: no ad network here, nothing loads");
		}

		public void Show() {
			Debug.Log("GoogleMobileAds: banner " + adUnitId + " Show: nothing loaded, nothing shown");
		}
	}

	public class InterstitialAd {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		readonly string adUnitId;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("GoogleMobileAds: interstitial " + adUnitId + " LoadAd: no ad network here, nothing loads");
		}

		public void Show() {
			Debug.Log("GoogleMobileAds: interstitial " + adUnitId + " Show: nothing loaded, nothing shown");
		}

		// No ad shows, so no in-ad purchase ever reaches the handler.
		public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler) {
		}
	}
}

public static class GoogleMobileAdsDemoScript {
	public static string OutputMessage;
}
