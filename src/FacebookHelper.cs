/*
 * Initializes Facebook once from Start and posts a message, link, and picture to the user's feed.
 * When not logged in, it logs in first and retries the post by calling itself.
 */
using UnityEngine;
using Facebook;
using System.Collections.Generic;
using System;


public class FacebookHelper : MonoBehaviour {

	private static bool loggedIn;

	private static bool fbInited = false;

	static InitDelegate dn;
	static FacebookDelegate dp;

	void Start() {
		if (!fbInited) {
			FB.Init(delegate {
				fbInited = true;
			}, APvDZ_Platform.fbAppId);
		}
	}

	public static bool FaceBookWallPost(string msg, string image, string link, Action<bool> callback) {
		// The placeholder %username% is replaced with # before any checks run.
		msg = msg.Replace("%username%", "#");

		if ((callback == null) ||      !fbInited)
			return false;

		if (FB.IsLoggedIn) {
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("message", msg);
			dic.Add("link", link);
			dic.Add("picture", image);
			FB.API("/me/feed", HttpMethod.POST, (res) => {}, dic);
		}
		else {
			FB.Login("email, publish_actions", delegate(FBResult res) {
				if (!string.IsNullOrEmpty(res.Error)) {
					if (callback != null) 
						callback(false);
				}
				else FaceBookWallPost(msg, image, link, callback);
			});
		}
		// True only means a post or login was started; the callback reports login failure and is
		// never called for a completed post.
		return true;
	}
}
