/*
 * Drives the ads controller, the SDK bridge, RevMob and Ogury against SDK classes that only log,
 * while the tests fire the SDK callbacks themselves for loads, closes and finishes. Outcomes are
 * read from three places: the static AdsSdkController queries, the calls list that continuations
 * append to, and the engine log, which Lines counts by prefix. Six of the ten tests first build
 * the ads object through Controller. The static queries are also checked before that object
 * exists. EngineHost.Step advances one frame wherever an answer or a queued action arrives on a
 * later frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// Ads (stand-ins that never fill unless a test fires their callbacks).
public class AdsTests : GameTest
{
	/// <summary>
	/// Continuations and callbacks append here; xUnit makes a new test class instance for each
	/// test, so the list starts empty every time.
	/// </summary>
	List<string> calls = new List<string>();

	/// <summary>
	/// Exposes the bridge's RunOnMainThread so a test can queue actions on it directly.
	/// </summary>
	class QueueBridge : AdsSdkBridge
	{
		public void Queue(Action action)
		{
			RunOnMainThread(action);
		}
	}

	// The scene's ads object: AdsSdk and the controller wired before it wakes, then one frame for Start.
	static AdsSdkController Controller()
	{
		GameObject go = new GameObject("ads");
		go.SetActive(false);
		AdsSdkController controller = go.AddComponent<AdsSdkController>();
		controller.sdk = go.AddComponent<AdsSdk>();
		go.SetActive(true);
		EngineHost.Step();
		return controller;
	}

	static int Lines(string start)
	{
		// Counts the log lines that begin with the prefix, so one logged SDK call counts once
		// whatever text follows the prefix.
		return EngineHost.log.Count(line => line.StartsWith(start));
	}

	[Fact]
	public void ShowBannerContinuesWhenNothingCanShow()
	{
		AdsSdkController controller = Controller();
		Assert.True(AdsSdkController.Inited());
		Assert.False(AdsSdkController.CanShowFullscreen());
		AdsSdkController.ShowBanner(() => calls.Add("continue"));
		EngineHost.Step();
		Assert.Equal(new[] { "continue" }, calls);
		// Only the sdk fullscreen is ready, and it is shown only for MT.
		controller.sdk.sdk.Fullscreen_OnBannerLoaded();
		AdsSdkController.ShowBanner(() => calls.Add("continue 2"));
		// There is no Step before this check: with only the sdk fullscreen loaded, ShowBanner runs
		// the continuation inside the call.
		Assert.Equal(new[] { "continue", "continue 2" }, calls);
	}

	[Theory]
	[InlineData("chartboost interstitial")]
	[InlineData("chartboost video")]
	[InlineData("google interstitial")]
	[InlineData("sdk fullscreen")]
	public void CanShowFullscreenOnceAnAdLoads(string source)
	{
		// Read before the ads object exists, so the static flag is already false with no
		// controller at all.
		Assert.False(AdsSdkController.CanShowFullscreen());
		AdsSdkController controller = Controller();
		Assert.False(AdsSdkController.CanShowFullscreen());
		switch (source) {
		case "chartboost interstitial": Chartboost.didCacheInterstitial(CBLocation.Default); break;
		case "chartboost video": Chartboost.didCacheRewardedVideo(CBLocation.Default); break;
		case "google interstitial": controller.HandleAdILoaded(null, EventArgs.Empty); break;
		case "sdk fullscreen": controller.sdk.sdk.Fullscreen_OnBannerLoaded(); break;
		}
		// Any one source is enough, and none of them also makes a video available.
		Assert.True(AdsSdkController.CanShowFullscreen());
		Assert.False(AdsSdkController.CanShowVideo());
	}

	[Fact]
	public void CanShowVideoOnceAdColonyHasOne()
	{
		Assert.False(AdsSdkController.CanShowVideo());
		Controller();
		Assert.False(AdsSdkController.CanShowVideo());
		// CanShowVideo follows the latest availability callback: true after true, and false again
		// after false.
		AdColony.OnAdAvailabilityChange(true, "zone");
		Assert.True(AdsSdkController.CanShowVideo());
		AdColony.OnAdAvailabilityChange(false, "zone");
		Assert.False(AdsSdkController.CanShowVideo());
	}

	[Theory]
	[InlineData("chartboost", "Chartboost: showInterstitial")]
	[InlineData("google", "GoogleMobileAds: interstitial")]
	public void ShowBannerWithALoadedAdContinuesWhenItCloses(string source, string shown)
	{
		AdsSdkController controller = Controller();
		if (source == "chartboost") {
			Chartboost.didCacheInterstitial(CBLocation.Default);
		} else {
			controller.HandleAdILoaded(null, EventArgs.Empty);
		}
		AdsSdkController.ShowBanner(() => calls.Add("continue"));
		Assert.Empty(calls);
		// Google's line is matched with the ad unit id and Show appended; in both cases exactly
		// one show call is logged while the continuation waits.
		Assert.Equal(1, Lines(shown + (source == "google" ? " YOUR_ADMOB_AD_UNIT_ID Show" : "")));
		if (source == "chartboost") {
			Chartboost.didCloseInterstitial(CBLocation.Default);
			Assert.Equal(1, Lines("Chartboost: cacheInterstitial"));
		} else {
			controller.HandleInterstitialClosed(null, EventArgs.Empty);
		}
		// The continuation is checked only after both close handlers have run, so this test does
		// not settle which of the two delivers it.
		controller.HandleAdClosed(null, EventArgs.Empty);
		Assert.Equal(new[] { "continue" }, calls);
		Assert.False(AdsSdkController.CanShowFullscreen());
	}

	[Fact]
	public void ShowVideoFailsWithoutAVideoAndAnswersAdColonysFinish()
	{
		Controller();
		AdsSdkController.ShowVideo(() => calls.Add("success"), () => calls.Add("failed"));
		Assert.Equal(new[] { "failed" }, calls);
		Assert.Contains("Nothisng to show!", EngineHost.log);
		AdColony.OnAdAvailabilityChange(true, "zone");
		AdsSdkController.ShowVideo(() => calls.Add("success"), () => calls.Add("failed"));
		Assert.Equal(1, Lines("AdColony: ShowVideoAd"));
		AdColony.OnVideoFinished(true);
		AdsSdkController.ShowVideo(() => calls.Add("success"), () => calls.Add("failed"));
		// The calls trace as follows: the first ShowVideo fails at once and the second succeeds on
		// finish(true). The third gets finish(false) and fails, and the later finish(true) finds
		// nothing pending and adds nothing.
		AdColony.OnVideoFinished(false);
		AdColony.OnVideoFinished(true);
		Assert.Equal(new[] { "failed", "success", "failed" }, calls);
	}

	[Fact]
	public void PrepareFullscreenLoadsGoogleAndCachesWhatChartboostLacks()
	{
		Controller();
		AdsSdkController.PrepareFullscreen();
		Assert.Equal(2, EngineHost.log.Count(line => line.StartsWith("GoogleMobileAds") && line.Contains("LoadAd")));
		Assert.Equal(1, Lines("Chartboost: cacheInterstitial"));
		Assert.Equal(1, Lines("Chartboost: cacheRewardedVideo"));
		Chartboost.didCacheInterstitial(CBLocation.Default);
		Chartboost.didCacheRewardedVideo(CBLocation.Default);
		// Once both Chartboost kinds report cached, a second prepare requests neither again; the
		// Google count is not checked a second time.
		AdsSdkController.PrepareFullscreen();
		Assert.Equal(1, Lines("Chartboost: cacheInterstitial"));
		Assert.Equal(1, Lines("Chartboost: cacheRewardedVideo"));
	}

	[Fact]
	public void AdsSdkBuildsTheBaseBridgeWhoseUpdateRunsQueuedActionsOnce()
	{
		GameObject go = new GameObject("sdk");
		AdsSdk sdk = go.AddComponent<AdsSdk>();
		// Set before sdk.sdk is first read; the bridge then reports it as defaultDebug.
		sdk.debug = true;
		Assert.Equal(typeof(AdsSdkBridge), sdk.sdk.GetType());
		Assert.Same(sdk.sdk, sdk.sdk);
		Assert.Same(go, sdk.sdk.gameObject);
		Assert.True(sdk.sdk.defaultDebug);
		QueueBridge bridge = new QueueBridge();
		// Replaces the private sdkBridge field with the test bridge, so the queue the test fills
		// is the one the AdsSdk object works through on each Step.
		typeof(AdsSdk).GetField("sdkBridge", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sdk, bridge);
		bridge.Queue(() => {
			calls.Add("a");
			bridge.Queue(() => calls.Add("b"));
		});
		EngineHost.Step();
		// Only a has run, because b, which was queued while a ran, is not run in that same frame.
		Assert.Equal(new[] { "a" }, calls);
		EngineHost.Step();
		EngineHost.Step();
		// Two Steps later b has run, and a has not run again.
		Assert.Equal(new[] { "a", "b" }, calls);
	}

	[Fact]
	public void RevMobInitWaitsForItsObjectAndAnswersWithoutIt()
	{
		// All of these calls come before any RevMobSdk object exists, and Init alone logs nothing.
		Assert.False(RevMobSdk.CanShow());
		RevMobSdk.ShowBanner(() => calls.Add("close"));
		RevMobSdk.PrepareBanner();
		RevMobSdk.Init();
		Assert.Equal(0, Lines("RevMob:"));
		new GameObject("revmob").AddComponent<RevMobSdk>();
		GameObject second = new GameObject("revmob 2");
		second.AddComponent<RevMobSdk>();
		RevMobSdk.Init();
		EngineHost.Step();
		Assert.Equal(1, Lines("RevMob: Start"));
		// The duplicate object has been destroyed by the end of the frame, so only one RevMob
		// Start is logged.
		Assert.True(second == null);
		// The close callback passed before any object existed has run exactly once.
		Assert.Equal(new[] { "close" }, calls);
	}

	[Fact]
	public void RevMobShowsOnlyWhenForcedAndClosesOnce()
	{
		GameObject go = new GameObject("revmob");
		RevMobSdk revmob = go.AddComponent<RevMobSdk>();
		RevMobSdk.Init();
		RevMobSdk.PrepareBanner();
		Assert.Equal(1, Lines("RevMob: CreateFullscreen"));
		// A prepared fullscreen is not enough for CanShow, so an unforced ShowBanner closes at
		// once.
		Assert.False(RevMobSdk.CanShow());
		RevMobSdk.ShowBanner(() => calls.Add("close 1"));
		Assert.Equal(new[] { "close 1" }, calls);
		// When forced, the fullscreen is shown and close 2 waits for the ad's close report.
		RevMobSdk.ShowBanner(() => calls.Add("close 2"), true);
		Assert.Equal(1, Lines("RevMob: ShowFullscreen"));
		Assert.Single(calls);
		revmob.UserClosedTheAd("fullscreen");
		// A second close report adds nothing, because the callback is cleared after it runs.
		revmob.UserClosedTheAd("fullscreen");
		Assert.Equal(new[] { "close 1", "close 2" }, calls);
		RevMobSdk.ShowBanner(() => calls.Add("close 3"), true);
		// A failed ad also ends a forced show with its close callback.
		revmob.AdDidFail("fullscreen");
		Assert.Equal(new[] { "close 1", "close 2", "close 3" }, calls);
	}

	[Fact]
	public void OguryAsksForOneInterstitialPerRun()
	{
		new GameObject("ogury").AddComponent<OguryInitor>();
		EngineHost.Step();
		EngineHost.Step();
		// An initor created later requests nothing more: initialize and the interstitial request
		// are each logged once in the run.
		new GameObject("ogury 2").AddComponent<OguryInitor>();
		EngineHost.Step();
		Assert.Equal(1, Lines("WPresage: Initialize"));
		Assert.Equal(1, Lines("WPresage: AdToServe interstitial"));
	}
}
