/*
 * Checks comic scenes and the end scene after a normal boot: a comic shows its line from the
 * Russian comic table over a sized, tinted image, and the end scene resets progress while its
 * button prints a store link chosen by platform.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests
{
	[Fact]
	public void AComicShowsItsLineInTheChosenLanguageOverItsFittedImage ()
	{
		Play.Boot("ru-RU");
		Play.Do("load Comix_03");
		// Comix_03 shows index 4 of the table, with any trailing carriage return stripped.
		Assert.Equal(ComixRus.comixRus.Split('\n')[4].TrimEnd('\r'), Play.Text("ComixText"));
		GameObject c = Play.Obj("ComixTextc");
		Assert.Equal(Color.white, c.GetComponent<Image>().color);
		Assert.Equal(new Vector2(405f, 20f), c.GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(Play.Obj("ComixText").transform.position, c.transform.position);
		Play.Do("load Comix_10");
		// Comix_10 uses a yellow image where Comix_03 used white.
		Assert.Equal(Color.yellow, Play.Obj("ComixTextc").GetComponent<Image>().color);
	}

	[Fact]
	public void TheEndResetsProgressKeepsTheModeAndLeadsOn ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("mode", 2);
		PlayerPrefs.SetInt("level", 7);
		PlayerPrefs.SetInt("axe", 1);
		PlayerPrefs.SetInt("karabin", 20);
		Play.Do("load Scene_TheEnd", "click TheEnd BtnMoreGames");
		// -1 shows level-linked prefs were overwritten, level restarts at 1, and mode 2 survives.
		Assert.Equal((1, -1, -1, 2), (Play.Pref("level"), Play.Pref("axe"), Play.Pref("karabin"), Play.Pref("mode")));
		Assert.Equal(1, Play.Printed("Open https://itunes.apple.com/"));
		// Switching to Android changes which link the same button prints.
		Application.platform = RuntimePlatform.Android;
		Play.Do("click TheEnd BtnMoreGames", "click TheEnd BtnExit");
		Assert.Equal(1, Play.Printed("Open https://play.google.com/"));
		Assert.Equal("Scene_MainMenu", Application.loadedLevelName);
	}
}
