// Stand-in for the Ogury (Presage) ad SDK: every ad request answers "not found" on a later frame.
using UnityEngine;

public static class WPresage {
	public interface IADHandler {
		void OnAdNotFound();
		void OnAdFound();
		void OnAdClosed();
	}

	public static void Initialize() {
		Debug.Log("WPresage: Initialize: no ad network here");
	}

	public static void AdToServe(string type, IADHandler handler) {
		Debug.Log("WPresage: AdToServe " + type + ": no ad");
		if (handler != null) {
			EngineHost.Later(handler.OnAdNotFound);
		}
	}
}
