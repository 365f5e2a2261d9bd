// Stand-in for the Chartboost ad SDK: nothing ever loads, so no ad shows.
using System;
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name) {
			this.name = name;
		}

		public override string ToString() {
			return name;
		}
	}

	public enum CBImpressionError { Internal, InternetUnavailable, NoAdFound }

	public enum CBClickError { Internal, UriInvalid }

	public static class CBExternal {
		public static void showMoreApps(CBLocation location) {
			Debug.Log("Chartboost: showMoreApps at " + location + ": no more-apps page here");
		}
	}

	public static class Chartboost {
		/// <summary>
		/// This stub never invokes any of these delegates.
		/// </summary>
		public static Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static Action<CBLocation> didDismissInterstitial;
		public static Action<CBLocation> didCloseInterstitial;
		public static Action<CBLocation> didClickInterstitial;
		public static Action<CBLocation> didCacheInterstitial;
		public static Func<CBLocation, bool> shouldDisplayInterstitial;
		public static Action<CBLocation> didDisplayInterstitial;
		public static Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static Action<CBLocation> didDismissMoreApps;
		public static Action<CBLocation> didCloseMoreApps;
		public static Action<CBLocation> didClickMoreApps;
		public static Action<CBLocation> didCacheMoreApps;
		public static Func<CBLocation, bool> shouldDisplayMoreApps;
		public static Action<CBLocation> didDisplayMoreApps;
		public static Action<CBLocation, CBClickError> didFailToRecordClick;
		public static Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static Action<CBLocation> didDismissRewardedVideo;
		public static Action<CBLocation> didCloseRewardedVideo;
		public static Action<CBLocation> didClickRewardedVideo;
		public static Action<CBLocation> didCacheRewardedVideo;
		public static Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static Action<CBLocation, int> didCompleteRewardedVideo;
		public static Action<CBLocation> didDisplayRewardedVideo;
		public static Action<CBLocation> didCacheInPlay;
		public static Action<CBLocation, CBImpressionError> didFailToLoadInPlay;
		public static Action didPauseClickForConfirmation;
		public static Action<CBLocation> willDisplayVideo;

		/// <summary>
		/// The real SDK reports a cache attempt through didCacheInterstitial or
		/// didFailToLoadInterstitial, but this stub fires neither, so code waiting on them never
		/// gets an answer.
		/// </summary>
		public static void cacheInterstitial(CBLocation location) {
			Debug.Log("Chartboost: cacheInterstitial at " + location + ": no ad network here, nothing loads");
		}

		public static void cacheRewardedVideo(CBLocation location) {
			Debug.Log("Chartboost: cacheRewardedVideo at " + location + ": no ad network here, nothing loads");
		}

		public static void showInterstitial(CBLocation location) {
			Debug.Log("Chartboost: showInterstitial at " + location + ": nothing loaded, nothing shown");
		}

		public static void showRewardedVideo(CBLocation location) {
			Debug.Log("Chartboost: showRewardedVideo at " + location + ": nothing loaded, nothing shown");
		}
	}
}
