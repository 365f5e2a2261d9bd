// Stand-in for the analytics SDKs (Flurry, the game's Analytics, Google Analytics, Mobclix):
// events are recorded and printed, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FlurryBinding {
	/// <summary>
	/// The real Flurry binding keeps no such list; here every event name stays until Reset.
	/// </summary>
	public static List<string> events = new List<string>();

	public static void LogEvent(string eventName, bool isTimed = false) {
		events.Add(eventName);
		Debug.Log("Flurry: " + eventName + (isTimed ? " (timed)" : ""));
	}

	public static void Reset() {
		events.Clear();
	}
}

public static class Analytics {
	public static List<string> events = new List<string>();

	public static void SendEvent(string eventName, bool isTimed = false) {
		events.Add(eventName);
		Debug.Log("Analytics: " + eventName + (isTimed ? " (timed)" : ""));
	}

	public static void Reset() {
		events.Clear();
	}
}

public static class GoogleAnalyticsHelper {
	public static void Settings(string accountId, string domain) {
		Debug.Log("GoogleAnalytics: Settings " + accountId + " " + domain);
	}

	public static void LogPage(string page, Dictionary<string, string> parameters) {
		string extra = parameters == null ? "" : " " + string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
		Debug.Log("GoogleAnalytics: LogPage " + page + extra);
	}
}

public static class MobclixAndroid {
	public static void Init() {
		Debug.Log("Mobclix: Init: no ad network here");
	}
}
