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

	// What banners and interstitials share: the six ad events (never raised) and requests that never fill.
	public abstract class AdView {
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		readonly string name;

		protected AdView(string kind, string adUnitId) {
			name = kind + " " + adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("GoogleMobileAds: " + name + " LoadAd: no ad network here, nothing loads");
		}

		public void Show() {
			Debug.Log("GoogleMobileAds: " + name + " Show: nothing loaded, nothing shown");
		}
	}

	public class BannerView : AdView {
		public BannerView(string adUnitId, AdSize size, AdPosition position) : base("banner", adUnitId) {
		}
	}

	public class InterstitialAd : AdView {
		public InterstitialAd(string adUnitId) : base("interstitial", adUnitId) {
		}

		// No ad shows, so no in-ad purchase ever reaches the handler.
		public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler) {
		}
	}
}

public static class GoogleMobileAdsDemoScript {
	public static string OutputMessage;
}
