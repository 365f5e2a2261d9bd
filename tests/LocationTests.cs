using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Location select and the choice dialog.
public class LocationTests : MenuTest
{
	List<int> calls = new List<int>();

	static float Page { get { return Get<Transform>("location_list").localPosition.x; } }

	[Fact]
	public void MiddleTapClicksTheLocationButton()
	{
		Start();
		Run("tap play", "tap location_0");
		Assert.Equal(new[] { "01_menu", "04_intro" }, EngineHost.loadedLevels);
		Assert.Equal(IF_MENU_ID.LOADING_LOGO, IF_Menu.active.id);
	}

	// Locations open after the last level of the one before (lite: after level 7 of the first, until unlocked).
	[Theory]
	[InlineData(false, false, 0, "0/15", 1, 1)]
	[InlineData(false, false, 5, "5/15", 1, 1)]
	[InlineData(false, false, 15, "15/15", 0, 1)]
	[InlineData(true, false, -6, "7/15", 0, 0)]
	[InlineData(true, true, -6, "0/15", 1, 1)]
	[InlineData(true, false, 15, "7/15", 0, 0)]
	public void LocksAndCountersOnEnable(bool lite, bool unlocked, int won, string caption, int lock1, int lock2)
	{
		Platform("_isLite", lite);
		if (unlocked) {
			Upgrade.Unlock();
		}
		// won < 0: only level -won of the first location has points.
		for (int i = won < 0 ? -won : 0; i < (won < 0 ? 1 - won : won); i++) {
			Points(0, i);
		}
		GameLogic.curentLocationNumber = 2;
		Start();
		// Lite with level 1 won offers the full version first.
		IF_Menu.Activate(IF_MENU_ID.MAIN_MENU);
		Run("tap play");
		Assert.Equal(caption, Text("location_caption_0"));
		Assert.Equal("0/15", Text("location_caption_1"));
		Assert.Equal(new[] { lock1, lock2 }, new[] { Index("location_lock_1"), Index("location_lock_2") });
		Assert.Equal(-10.24f, Page, 3);
	}

	// A tap right of x = 3.32 pages on, left of -3.32 back, within the four pages.
	[Theory]
	[InlineData(0, 4f, -5.12f)]
	[InlineData(1, -4f, 0f)]
	[InlineData(0, -4f, 0f)]
	[InlineData(3, 4f, -15.36f)]
	public void SideTapsPageByOne(int location, float x, float page)
	{
		GameLogic.curentLocationNumber = location;
		Start();
		Run("tap play");
		TapAt(x, 0);
		Frames(30);
		Assert.Equal(page, Page, 3);
		Assert.Equal(new[] { "01_menu" }, EngineHost.loadedLevels);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PagedLocationClicksOnlyWhenOpen(bool open)
	{
		if (open) {
			for (int i = 0; i < 15; i++) {
				Points(0, i);
			}
		}
		Start();
		Run("tap play", "tap location_1", "frames 30", "tap location_1");
		Assert.Equal(-5.12f, Page, 3);
		Assert.Equal(open ? new[] { "01_menu", "03_briefing" } : new[] { "01_menu" }, EngineHost.loadedLevels);
		// The page's location is kept on arrival, open or not.
		Assert.Equal(1, GameLogic.curentLocationNumber);
	}

	// A drag snaps on in its direction; taps wait for the snap; a move under 5 pixels is still a tap.
	[Theory]
	[InlineData(0, -2f, -5.12f)]
	[InlineData(1, 1f, 0f)]
	[InlineData(0, 1f, 0f)]
	public void DragSnapsToAPage(int location, float dx, float page)
	{
		GameLogic.curentLocationNumber = location;
		Start();
		Run("tap play", "drag location_list " + dx.ToString(System.Globalization.CultureInfo.InvariantCulture) + " 0");
		if (page != 0) {
			Run("tap location_list");
		}
		Run("frames 30");
		Assert.Equal(page, Page, 3);
		Assert.Equal(new[] { "01_menu" }, EngineHost.loadedLevels);
	}

	[Fact]
	public void JitterUnderFivePixelsIsATap()
	{
		Start();
		Run("tap play", "drag location_list 0.04 0");
		Assert.Equal(0f, Page);
		Assert.Equal(new[] { "01_menu", "04_intro" }, EngineHost.loadedLevels);
	}

	[Fact]
	public void ChoiceFillsThePopupAndAnswersOnce()
	{
		Start();
		UI.ShowAndroidChoice(1, "$1", "$2", calls.Add);
		Assert.Equal(IF_MENU_ID.choice, Popup);
		Assert.Equal("$1", Text("choice_price_0"));
		Assert.Equal("$2", Text("choice_price_1"));
		Assert.Equal(Desc(22, 0), Text("choice_caption"));
		Assert.Equal(Desc(22, 1), Text("choice_description"));
		Assert.Equal(1, Index("choice_icon"));
		Assert.Equal(new[] { 1, 1 }, new[] { UI.choiceButtons[0].value, UI.choiceButtons[1].value });
		Run("tap choice_button_1", "tap choice_button_1");
		Assert.Equal(new[] { 1 }, calls);
	}

	[Theory]
	[InlineData("", "$2")]
	[InlineData("$1", "")]
	public void ChoiceHidesTheButtonWithNoPrice(string sms, string paypal)
	{
		Start();
		UI.ShowAndroidChoice(7, sms, paypal, calls.Add);
		Assert.Equal(!string.IsNullOrEmpty(sms), UI.choiceButtons[0].gameObject.activeSelf);
		Assert.Equal(!string.IsNullOrEmpty(paypal), UI.choiceButtons[1].gameObject.activeSelf);
		Assert.Equal(Localized(56), Text("choice_caption"));
		Assert.Equal(Localized(58), Text("choice_description"));
	}
}
