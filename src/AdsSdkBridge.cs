/*
 * Base ad bridge whose virtual methods do nothing and whose FullscreenIsReady reports false, so it
 * is the no-op object AdsSdk creates when no platform subclass is compiled in. The overloads
 * without a place id pass in the default place ids, and the WithSize overloads fix the horizontal
 * gravity to Center. AdsSdk forwards Unity lifecycle calls, Update and native messages to it.
 * Subclasses can queue work from other threads with RunOnMainThread, and that work runs in the
 * next Update.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class AdsSdkBridge{

	/// <summary>
	/// Per-placement callbacks that stay null until a caller assigns them; only the fullscreen
	/// placement has a close event.
	/// </summary>
	public Action Fullscreen_OnBannerLoaded;
	public Action Fullscreen_OnBannerLoadError;
	public Action Fullscreen_OnBannerNoAd;
	public Action Fullscreen_OnBannerClick;
	public Action Fullscreen_OnBannerClose;

	public Action Top_OnBannerLoaded;
	public Action Top_OnBannerLoadError;
	public Action Top_OnBannerNoAd;
	public Action Top_OnBannerClick;

	public Action Bottom_OnBannerLoaded;
	public Action Bottom_OnBannerLoadError;
	public Action Bottom_OnBannerNoAd;
	public Action Bottom_OnBannerClick;

	public string defaultFullscreenPlaceId;
	public string defaultTopPlaceId;
	public string defaultBottomPlaceId;
	public string defaultServer;
	public bool defaultDebug;
	public GameObject gameObject;

	/// <summary>
	/// Shared between the threads calling RunOnMainThread and the thread calling Update; every
	/// access in this class holds a lock on the list itself.
	/// </summary>
	protected List<Action> actionsForMainThread = new List<Action>();

	public virtual void Init(string server, bool debug){
	}

	public void Init(){
		Init (defaultServer, defaultDebug);
	}
		
	public virtual void LoadFullscreen(string placeId){
	}

	public void LoadFullscreen(){
		LoadFullscreen (defaultFullscreenPlaceId);
	}

	public virtual void ShowFullscreen(){
	}

	public virtual bool FullscreenIsReady(){
		return false;
	}
		

	// Banners
	public virtual void ShowTopBanner(string placeId, AdsBannerSize bannerSize, AdsHorizontalGravity horizontalGravity, bool update){
	}

	public void ShowTopBanner(AdsBannerSize bannerSize, AdsHorizontalGravity horizontalGravity, bool update){
		ShowTopBanner (defaultTopPlaceId, bannerSize, horizontalGravity, update);
	}

	public void ShowTopBannerWithSize(string placeId, AdsBannerSize bannerSize, bool update){
		ShowTopBanner (placeId, bannerSize, AdsHorizontalGravity.Center, update);
	}

	public void ShowTopBannerWithSize(AdsBannerSize bannerSize, bool update){
		ShowTopBannerWithSize (defaultTopPlaceId, bannerSize, update);
	}

	public virtual void HideTopBanner(){
	}

	public virtual void ShowBottomBanner(string placeId, AdsBannerSize bannerSize, AdsHorizontalGravity horizontalGravity, bool update){
	}

	public void ShowBottomBanner(AdsBannerSize bannerSize, AdsHorizontalGravity horizontalGravity, bool update){
		ShowBottomBanner (defaultBottomPlaceId, bannerSize, horizontalGravity, update);
	}

	public void ShowBottomBannerWithSize(string placeId, AdsBannerSize bannerSize, bool update){
		ShowBottomBanner (placeId, bannerSize, AdsHorizontalGravity.Center, update);
	}

	public void ShowBottomBannerWithSize(AdsBannerSize bannerSize, bool update){
		ShowBottomBannerWithSize (defaultBottomPlaceId, bannerSize, update);
	}

	public virtual void HideBottomBanner(){
	}

	public virtual void OnApplicationFocus(bool focus){

	}

	public virtual void OnApplicationPause(bool pause){

	}

	public virtual void OnApplicationQuit(){

	}

	public virtual void OnDestroy(){

	}

	protected void RunOnMainThread(Action action){
		lock (actionsForMainThread) {
			actionsForMainThread.Add (action);
		}
	}

	/// <summary>
	/// Copies and clears the queue inside the lock, then runs the copy outside it. A callback that
	/// queues another action therefore doesn't block on the lock, and the new action waits for the
	/// next Update. Null entries are skipped.
	/// </summary>
	public void Update(){
		List<Action > tmp = null;
		lock (actionsForMainThread) {
			tmp = new List<Action> (actionsForMainThread);
			actionsForMainThread.Clear ();
		}
		if(tmp!=null){
			foreach (var item in tmp) {
				if(item!=null){
					item ();
				}
			}
		}
	}

	public virtual void OnMessage(string message){
	}
		
}
