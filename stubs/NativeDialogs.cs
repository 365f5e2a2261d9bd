// Stand-in for the device's native message box: the dialog waits until the host or a test
// presses a button (Press).
using System;
using UnityEngine;

public class NativeDialogs {
	public static readonly NativeDialogs Instance = new NativeDialogs();

	Action<string> pending;

	public void ShowMessageBox(string title, string text, string[] buttons, Action<string> callback) {
		Debug.Log("NativeDialogs: " + title + ": " + text + " [" + string.Join(" | ", buttons) + "]");
		pending = callback;
	}

	// Answers the pending dialog once with the pressed button's label.
	public void Press(string label) {
		Action<string> callback = pending;
		pending = null;
		if (callback != null) {
			Debug.Log("NativeDialogs: pressed " + label);
			callback(label);
		}
	}

	public static void Reset() {
		Instance.pending = null;
	}
}
