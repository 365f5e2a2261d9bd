/*
 * Checks the wall post, which is accepted only after the helper's component has run two engine
 * steps and is given a callback, and the alert, which returns a SHOW_ERROR code and later reports
 * the pressed button's index. The posts and presses lists record what the callbacks receive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Facebook wall post and the native alert.
public class SocialTests : GameTest
{
	List<bool> posts = new List<bool>();
	List<int> presses = new List<int>();

	[Fact]
	public void WallPostAsksToLogInAndReportsTheRefusal()
	{
		// After two steps the post is accepted, and within three more the callback receives false.
		new GameObject("facebook").AddComponent<FacebookHelper>();
		EngineHost.Step();
		EngineHost.Step();
		Assert.True(FacebookHelper.FaceBookWallPost("%username% won", "image", "link", posts.Add));
		for (int i = 0; i < 3; i++) {
			EngineHost.Step();
		}
		Assert.Equal(new[] { false }, posts);
	}

	/// <summary>
	/// Refused before the component, after one step and with a null callback: no callback runs and
	/// no login is logged.
	/// </summary>
	[Fact]
	public void WallPostIsRefusedBeforeInitOrWithoutCallback()
	{
		Assert.False(FacebookHelper.FaceBookWallPost("msg", "image", "link", posts.Add));
		new GameObject("facebook").AddComponent<FacebookHelper>();
		EngineHost.Step();
		Assert.False(FacebookHelper.FaceBookWallPost("msg", "image", "link", posts.Add));
		EngineHost.Step();
		Assert.False(FacebookHelper.FaceBookWallPost("msg", "image", "link", null));
		EngineHost.Step();
		EngineHost.Step();
		Assert.Empty(posts);
		Assert.DoesNotContain(EngineHost.log, line => line.StartsWith("FB: Login"));
	}

	[Fact]
	public void AlertReportsThePressedButtonsIndex()
	{
		Assert.Equal(SHOW_ERROR.OK, AMAlerts.Show("Quit?", "Leave the game?", new[] { "Yes", "No" }, presses.Add));
		NativeDialogs.Instance.Press("No");
		Assert.Equal(new[] { 1 }, presses);
	}

	[Fact]
	public void AlertRefusesNoCallbackAndASecondShowAndAnswersOnce()
	{
		string[] buttons = { "Yes", "No", "Yes" };
		Assert.Equal(SHOW_ERROR.NO_CALLBACK, AMAlerts.Show("A", "a", buttons, null));
		Assert.Equal(SHOW_ERROR.OK, AMAlerts.Show("A", "a", buttons, presses.Add));
		// One alert at a time: the second Show is refused and its callback never runs; a duplicate
		// label answers with its first index, a later press is ignored, and an unknown label
		// answers -1.
		Assert.Equal(SHOW_ERROR.PREVIOUS_PROCESSING, AMAlerts.Show("B", "b", buttons, i => presses.Add(100 + i)));
		NativeDialogs.Instance.Press("Yes");
		NativeDialogs.Instance.Press("No");
		Assert.Equal(new[] { 0 }, presses);
		Assert.Equal(SHOW_ERROR.OK, AMAlerts.Show("C", "c", buttons, presses.Add));
		NativeDialogs.Instance.Press("Maybe");
		Assert.Equal(new[] { 0, -1 }, presses);
	}

	[Fact]
	public void AlertCallbackMayShowTheNextAlertAndAThrowingOneBlocksNone()
	{
		string[] buttons = { "Yes", "No" };
		// Show from inside a callback returns OK, so the alert is free before its callback runs;
		// an exception from a callback escapes Press yet still frees the alert.
		AMAlerts.Show("A", "a", buttons, i => presses.Add((int)AMAlerts.Show("B", "b", buttons, presses.Add)));
		NativeDialogs.Instance.Press("Yes");
		NativeDialogs.Instance.Press("No");
		Assert.Equal(new[] { (int)SHOW_ERROR.OK, 1 }, presses);
		AMAlerts.Show("C", "c", buttons, i => { throw new InvalidOperationException(); });
		Assert.Throws<InvalidOperationException>(() => NativeDialogs.Instance.Press("Yes"));
		Assert.Equal(SHOW_ERROR.OK, AMAlerts.Show("D", "d", buttons, presses.Add));
	}
}
