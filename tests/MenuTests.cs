/*
 * Drives the main menu through Play, which clears engine state and prefs, boots under a chosen UI
 * culture and feeds player commands, then checks scene names, PlayerPrefs values, UI text and
 * which objects exist. The language is kept in the int pref "cgl", and these tests tie 0, 1 and 2
 * to English, Russian and German texts. Play.Pref returns -99 for a key never written, so -99
 * means untouched while -1 means reset by the game. Every test begins with Boot or Reset, so tests
 * do not depend on each other's order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstLaunchPicksRussianFromTheSystemAndOpensTheMainMenu ()
	{
		Play.Boot("ru-RU");
		// A first launch has no saved cgl, so the value 1 must come from the ru-RU culture given
		// to Boot.
		Assert.Equal(1, Play.Pref("cgl"));
		Assert.Equal("Scene_MainMenu", Application.loadedLevelName);
		// Button labels carry a size tag, so the expected text includes the markup as well as the
		// words.
		Assert.Equal("<size=26>НОВАЯ ИГРА</size>", Play.Text("mBtnNewGame"));
	}

	/// <summary>
	/// Any culture other than Russian or German falls back to 0, as the French case shows.
	/// </summary>
	[Theory]
	[InlineData("de-DE", 2)]
	[InlineData("fr-FR", 0)]
	public void FirstLaunchPicksGermanOrElseEnglish (string culture, int cgl)
	{
		Play.Boot(culture);
		Assert.Equal(cgl, Play.Pref("cgl"));
	}

	[Fact]
	public void ASavedLanguageSkipsTheSystemLanguage ()
	{
		// Reset instead of Boot lets the test save a language before Program.Boot runs, and the
		// saved 2 must win over the ru-RU culture.
		Play.Reset("ru-RU");
		PlayerPrefs.SetInt("cgl", 2);
		Program.Boot();
		Assert.Equal(2, Play.Pref("cgl"));
		// The German label joins its words with a non-breaking space (U+00A0), so a plain space
		// would not match.
		Assert.Equal("<size=26>NEUES\u00A0SPIEL</size>", Play.Text("mBtnNewGame"));
	}

	[Fact]
	public void LabelsShowTheirKeysTextAndAnUnknownNameStays ()
	{
		Play.Boot("de-DE");
		Assert.Equal("mBtnShop", Play.Text("mBtnShop"));
		Play.Do("click MainMenu BtnSettings");
		// The settings label holds two sized parts joined by a newline.
		Assert.Equal("<size=30>SPIEL</size>\n<size=16>SPRACHE</size>", Play.Text("mTextGL"));
	}

	[Fact]
	public void MainMenuOpensOneStageHidesContinueAndExitAndAppliesTheVolume ()
	{
		Play.Boot();
		// Single throws unless exactly one of the four camera animations is active, and the one
		// active stage must have the same index.
		int anim = Enumerable.Range(0, 4).Single(i => Play.Active("CameraAnim" + i));
		Assert.Equal(anim, Enumerable.Range(0, 4).Single(i => Play.Active("Stage" + i)));
		// With no saved level and the default platform, neither Continue nor Exit exists.
		Assert.False(Play.Active("mBtnContinue"));
		Assert.False(Play.Active("mBtnExit"));
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetFloat("AudioVolume", 0.4f);
		// The menu is loaded again so it reads the level 3 and volume 0.4 written just before.
		Play.Do("load Scene_MainMenu");
		Assert.True(Play.Active("mBtnContinue"));
		Assert.Equal(0.4f, AudioListener.volume);
	}

	[Fact]
	public void ContinueOpensTheSavedLevel ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("level", 4);
		// Saved level 4 leads to Scene_04, a name padded to two digits.
		Play.Do("load Scene_MainMenu", "click MainMenu BtnContinue");
		Assert.Equal("Scene_04", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameSavesTheModeResetsProgressAndOpensTheFirstComic ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("level", 5);
		PlayerPrefs.SetInt("axe", 1);
		PlayerPrefs.SetInt("pistolet", 40);
		Play.Do("click MainMenu BtnNewGame", "wait 0.4");
		Assert.True(Play.Active("PanelMode"));
		Assert.False(Play.Active("PanelMain"));
		Play.Do("click MainMenu StartNewGame 2");
		Assert.Equal("Comix_00", Application.loadedLevelName);
		// Mode 2 is stored, level restarts at 1 and the weapon prefs read -1 rather than -99, so
		// they were overwritten, not deleted.
		Assert.Equal((2, 1, -1, -1), (Play.Pref("mode"), Play.Pref("level"), Play.Pref("axe"), Play.Pref("pistolet")));
	}

	[Fact]
	public void SettingsShowTheSavedValuesAndANewLanguageReloadsTheMenuInIt ()
	{
		Play.Boot();
		PlayerPrefs.SetFloat("RotateSpeed", 20f);
		Play.Do("click MainMenu BtnSettings");
		Assert.Equal(20f, Play.Obj("CameraSlider").GetComponent<Slider>().value);
		// MusicSlider shows 1 when AudioVolume was never saved.
		Assert.Equal(1f, Play.Obj("MusicSlider").GetComponent<Slider>().value);
		Assert.Equal("ENGLISH", Play.Text("TextCGL"));
		// Left from English (0) lands on German (2), so the picker wraps downward.
		Play.Do("click MainMenu BtnLeft");
		Assert.Equal("DEUTSCH", Play.Text("TextCGL"));
		Play.Do("slide CameraSlider 15", "slide MusicSlider 0.3", "click MainMenu BtnX");
		Assert.Equal((15f, 0.3f, 0.3f), (Play.PrefFloat("RotateSpeed"), Play.PrefFloat("AudioVolume"), AudioListener.volume));
		Assert.Equal(2, Play.Pref("cgl"));
		// Two load messages: one from boot and one from the reload the new language causes.
		Assert.Equal(2, Play.Printed("Scene Scene_MainMenu loaded"));
		Assert.Equal("<size=26>NEUES\u00A0SPIEL</size>", Play.Text("mBtnNewGame"));
	}

	[Fact]
	public void ThePickerWrapsRightAndTheSameLanguageClosesWithoutReload ()
	{
		Play.Boot("de-DE");
		// Right from German (2) wraps to English (0).
		Play.Do("click MainMenu BtnSettings", "wait 0.4", "click MainMenu BtnRight");
		Assert.Equal("ENGLISH", Play.Text("TextCGL"));
		// Left returns to German, the language already saved, so closing must not print a second
		// load.
		Play.Do("click MainMenu BtnLeft", "click MainMenu BtnX", "wait 0.4");
		Assert.Equal(1, Play.Printed("Scene Scene_MainMenu loaded"));
		Assert.True(Play.Active("PanelMain"));
		Assert.False(Play.Active("PanelSettings"));
		Assert.Equal(1f, Play.Obj("mBtnNewGame").GetComponent<Graphic>().alpha);
		Play.Do("click MainMenu BtnSettings", "wait 0.4");
		Assert.Equal(1f, Play.Obj("mTextCamera").GetComponent<Graphic>().alpha);
	}

	[Fact]
	public void ShareOpensItsPanelAndItsThreeLinks ()
	{
		Play.Boot();
		Play.Do("click MainMenu BtnShare", "click MainMenu BtnF", "click MainMenu BtnT", "click MainMenu BtnV");
		Assert.True(Play.Active("PanelShare"));
		Assert.Equal(1, Play.Printed("Open http://m.facebook.com/sharer.php?u="));
		Assert.Equal(1, Play.Printed("Open http://twitter.com/intent/tweet?text="));
		Assert.Equal(1, Play.Printed("Open http://vk.com/share.php?url="));
	}

	[Fact]
	public void AnUnpaidPurchaseChangesNothing ()
	{
		Play.Boot();
		// Without AnswerPaidForTest purchases come back unpaid, and the candy click prints the
		// checked message.
		Play.Do("click MainMenu BtnShop", "click PanelShop BtnNoAds", "click PanelShop BtnBullets", "click PanelShop BtnCandy");
		Assert.Equal(1, Play.Printed("Store: candy purchase not paid"));
		// Both prefs read -99, so neither was written.
		Assert.Equal((-99, -99), (Play.Pref("hideAds"), Play.Pref("bullets")));
		Assert.True(Play.Obj("BtnNoAds").GetComponent<Button>().interactable);
		Assert.True(Play.Active("mTextNoAds"));
	}

	[Fact]
	public void APaidPurchaseDisablesItsButtonAndRemovesTheAdsAndTheAmmoPickups ()
	{
		Play.Boot();
		// Makes the purchase manager report the following purchases as paid.
		UM_InAppPurchaseManager.Instance.AnswerPaidForTest();
		Play.Do("click MainMenu BtnShop", "click PanelShop BtnNoAds", "click PanelShop BtnBullets");
		Assert.Equal((1, 1), (Play.Pref("hideAds"), Play.Pref("bullets")));
		Assert.False(Play.Obj("BtnBullets").GetComponent<Button>().interactable);
		Assert.True(Play.Active("mTextBullets1"));
		Assert.False(Play.Active("mTextBullets"));
		// With hideAds at 1, pausing and resuming in a level prints no Ads line, and with bullets
		// at 1 AmmoPickup is absent.
		Play.Do("load Scene_01", "click GameMenu ShowPausePanel", "click GameMenu ResumeGame");
		Assert.Equal(0, Play.Printed("Ads:"));
		Assert.False(Play.Active("AmmoPickup"));
	}

	[Fact]
	public void OnAndroidExitIsShownAndQuits ()
	{
		Play.Boot();
		// The platform is changed after boot, so the menu is loaded again to show Exit.
		Application.platform = RuntimePlatform.Android;
		Play.Do("load Scene_MainMenu");
		Assert.True(Play.Active("mBtnExit"));
		Play.Do("click MainMenu BtnExit");
		Assert.True(Engine.quit);
	}
}
