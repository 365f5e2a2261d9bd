/*
 * Singleton wrapper around RevMob fullscreen ads. Init may be called before any instance exists;
 * it then sets a pending flag that the first Awake consumes, and the SDK is started only once.
 * PrepareBanner creates a fullscreen ad, and CanShow reports whether one is held. ShowBanner
 * displays the ad, or if none is prepared it runs onClose at once unless forced. The listener
 * callbacks run onClose once when an ad fails or closes, and closing also drops the prepared ad.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RevMobSdk : MonoBehaviour, IRevMobListener {
	static RevMobSdk instance = null;
	static bool init_required = false;

	RevMob revmob;

	void Awake() {
		// Duplicate objects are destroyed, so the static instance stays the first one created.
		if (instance != null) {
			Destroy(gameObject);
			return;
		}

		DontDestroyOnLoad(gameObject);
		instance = this;

		// Completes an Init call that arrived before this instance existed.
		if (init_required) Init();
	}

	public static void Init() {
		if (instance == null) {
			init_required = true;
			return;
		}

		if (isInited) return;
		var ids = new Dictionary<string,string>();
		ids.Add("Android", Constants.VellaLia.RevMobID);
		instance.revmob = RevMob.Start(ids, "RevMobSdk");
		isInited = true;
	}

	Action onClose;
	Action onFailed;
	bool isBannerReady = false;
	RevMobFullscreen banner;

	/// <summary>
	/// onClose is stored before showing, so the failed or closed listener callbacks can run it
	/// later.
	/// </summary>
	public static void ShowBanner(Action onClose, bool forced = false) {
		if (instance != null && instance.revmob != null) {
			instance.onClose = onClose;
			// The ad is shown by placement ID; the stored banner only decides whether showing is
			// allowed.
			if (instance.banner != null) instance.revmob.ShowFullscreen(Constants.VellaLia.RevMobPlacementID);
			else {
				if (forced) instance.revmob.ShowFullscreen(Constants.VellaLia.RevMobPlacementID);
				else if (onClose != null) onClose();
			}
		}
		else if (onClose != null) onClose();
	}

	public static bool CanShow() {
		if (instance == null) return false;
		if (instance.revmob == null) return false;
		return instance.banner != null;
	}

	public static void PrepareBanner() {
		if (instance == null) return;
		if (instance.revmob == null) return;
		// Replaces any previously prepared ad without checking whether one already exists.
		instance.banner = instance.revmob.CreateFullscreen();
	}

	/// <summary>
	/// Set by Init so the SDK is started at most once, even if Init is called repeatedly.
	/// </summary>
	static bool isInited = false;

	public void SessionIsStarted() { Debug.Log("Session started.!!"); }
	public void SessionNotStarted(string revMobAdType) { Debug.Log("Session not started."); }

	public void AdDidReceive(string revMobAdType) { Debug.Log("Ad did receive."); }
	/// <summary>
	/// On failure onClose still runs, so a waiting caller continues; the prepared banner is not
	/// cleared here.
	/// </summary>
	public void AdDidFail(string revMobAdType) {
		Debug.Log("Ad did fail.");
		if (onClose != null) onClose();
		onClose = null;
	}
	public void AdDisplayed(string revMobAdType) { Debug.Log("Ad displayed."); }
    public void UserClickedInTheAd(string revMobAdType) { Debug.Log("Ad clicked."); }
    public void UserClosedTheAd(string revMobAdType) { 
		Debug.Log("Ad closed.");
		if (onClose != null) onClose();
    	onClose = null;
		// Cleared so CanShow returns false until PrepareBanner is called again.
		banner = null;
	}

	public void InstallDidReceive(string message) { Debug.Log("Install received"); }
	public void InstallDidFail(string message) { Debug.Log("Install not received"); }

	public void EulaIsShown() { Debug.Log("Eula is displayed"); }
	public void EulaAccepted() { Debug.Log("Eula was accepted"); }
	public void EulaRejected() { Debug.Log("Eula was rejected"); }
}
