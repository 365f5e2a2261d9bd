// Stand-in for the AdColony video ad SDK: no video ever becomes available.
using System;
using UnityEngine;

public static class AdColony {
	public static Action<bool> OnVideoFinished;
	public static Action<bool, string> OnAdAvailabilityChange;

	public static void Configure(string version, string appId, params string[] zoneIds) {
		Debug.Log("AdColony: Configure " + version + " " + appId + " zones " + string.Join(", ", zoneIds) + ": no ad network here");
	}

	public static void ShowVideoAd() {
		Debug.Log("AdColony: ShowVideoAd: no video available, nothing shown");
	}
}
