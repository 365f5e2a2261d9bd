/*
 * Checks how the chosen store and the system language decide the game language, the filling of
 * localized texts, the per-store settings, the ad keys and number padding. Each test sets static
 * state on APvDZ_Platform, EngineHost or AdsSdkController and then reads the derived values back.
 * Attach reruns the platform's private static Attach methods so that settings derived from the
 * current store follow a store changed inside one run.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Language, texts, platform settings, VellaLia keys, ToStringMy.
public class PlatformTests : GameTest
{
	// The settings are attached once per run by the static constructor; a test re-attaches them for another store.
	static void Attach(PLATFORM platform)
	{
		// Set before the Attach methods run, so they work from this store rather than the one
		// attached at start-up.
		APvDZ_Platform.current = platform;
		// Only static non-public methods are found here. Invoke passes no target and no arguments,
		// so each method whose name starts with Attach must be static and parameterless, or Invoke
		// throws.
		foreach (MethodInfo m in typeof(APvDZ_Platform).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)) {
			if (m.Name.StartsWith("Attach")) {
				m.Invoke(null, null);
			}
		}
	}

	[Fact]
	public void TextsFollowTheSystemLanguage()
	{
		EngineHost.SetSystemLanguage(SystemLanguage.German);
		// With a German system language, entry 2 reads "Spielen" in the selected language column.
		Assert.Equal("Spielen", LocalizedTexts.values[2].values[(int)Localization_APvDZ.language]);
		EngineHost.SetSystemLanguage(SystemLanguage.Russian);
		// Changing the system language afterwards still leaves GERMAN, so the language chosen at
		// the first read is kept.
		Assert.Equal(LANGUAGE.GERMAN, Localization_APvDZ.language);
	}

	/// <summary>
	/// VK gives Russian and MM gives English whatever the system says. Amazon maps English to
	/// Russian but keeps German. GooglePlay_Paid maps Chinese to CHINESE_2, Ukrainian to Russian
	/// and Unknown to English.
	/// </summary>
	[Theory]
	[InlineData(PLATFORM.VK, SystemLanguage.German, LANGUAGE.RUSSIAN)]
	[InlineData(PLATFORM.MM, SystemLanguage.German, LANGUAGE.ENGLISH)]
	[InlineData(PLATFORM.AMAZON, SystemLanguage.English, LANGUAGE.RUSSIAN)]
	[InlineData(PLATFORM.AMAZON, SystemLanguage.German, LANGUAGE.GERMAN)]
	[InlineData(PLATFORM.GooglePlay_Paid, SystemLanguage.Chinese, LANGUAGE.CHINESE_2)]
	[InlineData(PLATFORM.GooglePlay_Paid, SystemLanguage.Ukrainian, LANGUAGE.RUSSIAN)]
	[InlineData(PLATFORM.GooglePlay_Paid, SystemLanguage.Unknown, LANGUAGE.ENGLISH)]
	public void LanguageByPlatformAndSystemLanguage(PLATFORM platform, SystemLanguage system, LANGUAGE expected)
	{
		APvDZ_Platform.current = platform;
		EngineHost.SetSystemLanguage(system);
		Assert.Equal(expected, Localization_APvDZ.language);
	}

	[Fact]
	public void LocalizedTextFillsMissingLanguages()
	{
		string[] six = new LocalizedText("en", "de", "fr", "es", "it", "ru").values;
		// Six values fill the four missing slots with the first value.
		Assert.Equal(new[] { "en", "de", "fr", "es", "it", "ru", "en", "en", "en", "en" }, six);
		string[] nine = new LocalizedText("en", "de", "fr", "es", "it", "ru", "zh", "ko", "ja").values;
		// With nine values, the tenth slot repeats the seventh ("zh").
		Assert.Equal(new[] { "en", "de", "fr", "es", "it", "ru", "zh", "ko", "ja", "zh" }, nine);
		// A single value fills all ten slots, and no values fill them with the fixed placeholder
		// string.
		Assert.Equal(Enumerable.Repeat("x", 10), new LocalizedText("x").values);
		Assert.Equal(Enumerable.Repeat("ЗаполниТекст", 10), new LocalizedText().values);
	}

	[Theory]
	[InlineData(PLATFORM.Amazon_full, false, false, false, "apvsdzamazon", false, false)]
	[InlineData(PLATFORM.GooglePlay_Lite, true, true, true, "iav", false, false)]
	[InlineData(PLATFORM.iOS_Lite, false, false, true, "", true, false)]
	[InlineData(PLATFORM.Web, false, false, false, "", true, true)]
	public void PlatformSettingsFollowTheStore(PLATFORM platform, bool lite, bool ad, bool upgrade, string prefix, bool noSocialLink, bool standAlone)
	{
		Attach(platform);
		Assert.Equal(lite, APvDZ_Platform.isLite);
		Assert.Equal(ad, APvDZ_Platform.isAd);
		Assert.Equal(upgrade, APvDZ_Platform.canUpgrade);
		Assert.Equal(prefix, APvDZ_Platform.prefix);
		// An empty social_link is what counts as having no social link.
		Assert.Equal(noSocialLink, APvDZ_Platform.social_link == "");
		Assert.Equal(standAlone, APvDZ_Platform.isStandAlone);
	}

	[Theory]
	[InlineData(false, "YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SECRET", "defaultZone", "YOUR_UNITYADS_GAME_ID")]
	[InlineData(true, "YOUR_CHARTBOOST_APP_ID_MT", "YOUR_CHARTBOOST_APP_SECRET_MT", "defaultVideoAndPictureZone", "YOUR_UNITYADS_GAME_ID_MT")]
	public void VellaLiaKeysFollowIsMT(bool mt, string appId, string secret, string zone, string unityAds)
	{
		// isMT is a static property set through reflection; the four VellaLia keys then switch
		// between the plain and the _MT values.
		typeof(AdsSdkController).GetProperty("isMT").SetValue(null, mt);
		Assert.Equal(appId, Constants.VellaLia.ChartBoostAppId);
		Assert.Equal(secret, Constants.VellaLia.ChartBoostAppSecret);
		Assert.Equal(zone, Constants.VellaLia.UnityAdsZoneId);
		Assert.Equal(unityAds, Constants.VellaLia.UnityAds);
	}

	[Theory]
	[InlineData(7, "000", "007")]
	[InlineData(-7, "000", "-007")]
	[InlineData(1234, "000", "1234")]
	public void ToStringMyPadsToTheFormatLength(int value, string format, string expected)
	{
		// The result is padded with zeros to the format's length: 7 gives "007", -7 gives "-007"
		// with the sign before the padding, and 1234 stays "1234" rather than being cut.
		Assert.Equal(expected, value.ToStringMy(format));
	}
}
