// Stand-in for the RevMob ad SDK: a session starts but no fullscreen ad is ever created.
using System.Collections.Generic;
using UnityEngine;

public interface IRevMobListener {
	void SessionIsStarted();
	void SessionNotStarted(string revMobAdType);
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
	void InstallDidReceive(string message);
	void InstallDidFail(string message);
	void EulaIsShown();
	void EulaAccepted();
	void EulaRejected();
}

public class RevMobFullscreen {
}

public class RevMob {
	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName) {
		Debug.Log("RevMob: Start for " + gameObjectName + ": no ad network here");
		return new RevMob();
	}

	public void ShowFullscreen(string placementId) {
		Debug.Log("RevMob: ShowFullscreen " + placementId + ": nothing loaded, nothing shown");
	}

	/// <summary>
	/// Returns null in this stub, where the real RevMob SDK returns a fullscreen ad object that can
	/// be loaded and shown.
	/// </summary>
	public RevMobFullscreen CreateFullscreen() {
		Debug.Log("RevMob: CreateFullscreen: no ad");
		return null;
	}
}
