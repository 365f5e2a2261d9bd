// Stand-in for the Facebook SDK: it initialises, but sign-in is always refused.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook {

	public delegate void InitDelegate();

	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { POST }

	public class FBResult {
		public string Error;

		public FBResult(string error) {
			Error = error;
		}
	}

	public static class FB {
		public static bool IsLoggedIn {
			get { return false; }
		}

		public static void Init(InitDelegate onInitComplete, string appId) {
			Debug.Log("FB: Init " + appId);
			if (onInitComplete != null) {
				EngineHost.Later(() => onInitComplete());
			}
		}

		public static void Login(string scope, FacebookDelegate callback) {
			Debug.Log("FB: Login (" + scope + "): refused, no sign-in service here");
			if (callback != null) {
				EngineHost.Later(() => callback(new FBResult("login refused: no sign-in service here")));
			}
		}

		/// <summary>
		/// The callback is never called here, whereas the real FB.API reports its result through
		/// it.
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData) {
			Debug.Log("FB: API " + method + " " + query + ": not sent, not logged in");
		}
	}
}
