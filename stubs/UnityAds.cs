// Stand-in for Unity Ads: no placement is ever ready, a show reports Failed on a later frame.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isReady(string placementId) {
			return false;
		}

		public static void Show(string placementId, ShowOptions options) {
			Debug.Log("UnityAds: Show " + placementId + ": not ready, nothing shown");
			if (options != null && options.resultCallback != null) {
				Action<ShowResult> callback = options.resultCallback;
				EngineHost.Later(() => callback(ShowResult.Failed));
			}
		}
	}
}
