using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Looked up on each use, because every load unloads the scene's roots and builds a new
	/// GameMenu.
	/// </summary>
	static GameMenu Menu => Object.FindObjectOfType<GameMenu>();

	static WeaponChange Weapons => Play.Obj("FPSPlayer").GetComponent<WeaponChange>();

	/// <summary>
	/// Slots follow AllWeaponList: 2 is the pistol with a 12-bullet clip, 3 the avtomat with 30,
	/// and 4 the karabin with 10.
	/// </summary>
	static WeaponController Gun (int slot) => Weapons.AllWeaponList[slot].GetComponent<WeaponController>();

	[Fact]
	public void AdsShowAnInterstitialOnOpeningAndABannerWhilePaused ()
	{
		Play.Boot();
		Play.Do("load Scene_01");
		Assert.Equal(1, Play.Printed("Ads: interstitial shown"));
		Play.Do("click GameMenu ShowPausePanel");
		Assert.Equal(1, Play.Printed("Ads: banner 1 shown"));
		Play.Do("click GameMenu ResumeGame", "click GameMenu ShowPausePanel", "click GameMenu RestartGame");
		// Banner ids count up in UM_AdManager: resume removes banner 1, the second pause shows
		// banner 2, and restart removes it.
		Assert.Equal(1, Play.Printed("Ads: banner 1 removed"));
		Assert.Equal(1, Play.Printed("Ads: banner 2 removed"));
	}

	[Fact]
	public void HidingTheBannerTwiceRemovesOneBanner ()
	{
		Play.Boot();
		Play.Do("load Scene_01", "click GameMenu ShowPausePanel", "click GameMenu ResumeGame", "click GameMenu ExitGame");
		// Resume already removed the banner, so exiting to the menu removes none, which leaves one
		// removed line in all.
		Assert.Equal(1, Play.Printed("removed"));
		Assert.Equal("Scene_MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeAndMutesAndResumeRestoresThem ()
	{
		Play.Boot();
		// Saved before the load, so resuming restores 0.7 rather than the default 1.
		PlayerPrefs.SetFloat("AudioVolume", 0.7f);
		Play.Do("load Scene_01", "click GameMenu ShowPausePanel", "wait 0.5");
		Assert.True(Play.Active("PausePanel"));
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		Play.Do("click GameMenu ResumeGame", "wait 0.5");
		Assert.False(Play.Active("PausePanel"));
		Assert.Equal((1f, 0.7f), (Time.timeScale, AudioListener.volume));
		Play.Do("click GameMenu ShowPausePanel", "wait 0.5");
		Assert.Equal(1f, Play.Obj("aBtnResume").GetComponent<Graphic>().alpha);
	}

	[Fact]
	public void RestartReloadsTheLevelWithTimeRunning ()
	{
		Play.Boot();
		Play.Do("load Scene_02", "click GameMenu ShowPausePanel", "wait 0.5", "click GameMenu RestartGame");
		// Scene_02 loads twice, first from the command and then from RestartGame, and time runs
		// again although the restart came while paused.
		Assert.Equal(2, Play.Printed("Scene Scene_02 loaded"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseSettingsGiveTheCameraSpeedToThePlayerAndSaveBoth ()
	{
		Play.Boot();
		Play.Do("load Scene_01", "click GameMenu ShowPausePanel", "wait 0.5", "click GameMenu ShowSettingsPanel", "wait 0.5");
		// With no RotateSpeed saved, the slider shows 12, the same default FPSController reads.
		Assert.Equal(12f, Play.Obj("CameraSlider").GetComponent<Slider>().value);
		Assert.False(Play.Active("PausePanel"));
		Play.Do("slide CameraSlider 25", "slide MusicSlider 0.4", "click GameMenu HideSettingsPanel", "wait 0.5");
		Assert.Equal(25f, Play.Obj("FPSPlayer").GetComponent<FPSController>().rotateSpeed);
		// Hiding the settings hands 25 to the player's FPSController and saves both slider values.
		Assert.Equal((25f, 0.4f), (Play.PrefFloat("RotateSpeed"), Play.PrefFloat("AudioVolume")));
		Assert.True(Play.Active("PausePanel"));
		Assert.False(Play.Active("SettingsPanel"));
		Assert.Equal(1f, Play.Obj("aBtnResume").GetComponent<Graphic>().alpha);
		Play.Do("click GameMenu ShowSettingsPanel", "wait 0.5");
		Assert.Equal(1f, Play.Obj("mTextCamera").GetComponent<Graphic>().alpha);
	}

	[Fact]
	public void TheShopOpenedAgainFromPauseFadesInAndLeavesTheSettingsPanel ()
	{
		Play.Boot();
		Play.Do("load Scene_01", "click GameMenu ShowPausePanel", "wait 0.5",
			"click GameMenu ShowSettingsPanel", "wait 0.5", "click GameMenu HideSettingsPanel", "wait 0.5",
			"click GameMenu ShowShopPanel", "wait 0.5", "click GameMenu HideShopPanel", "wait 0.5");
		Assert.Equal(1f, Play.Obj("aBtnResume").GetComponent<Graphic>().alpha);
		Play.Do("click GameMenu ShowShopPanel", "wait 0.5");
		Assert.Equal(1f, Play.Obj("PanelShop").GetComponent<Graphic>().alpha);
		Assert.Equal(1f, Play.Obj("BtnNoAds").GetComponent<Graphic>().alpha);
		Assert.Equal(0f, Menu.settingsPanel.GetComponent<Graphic>().alpha);
	}

	[Fact]
	public void GameOverStopsTheGameAndContinueShowsAnAdAndResumes ()
	{
		Play.Boot();
		// 100 damage takes health from 100 to exactly 0, which PlayerHealth counts as dead because
		// its test is health <= 0.
		Play.Do("load Scene_01", "click FPSPlayer ApplyDamage 100");
		Assert.True(Play.Active("GameOverPanel"));
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		// The camera is moved off its 0.871 eye height, so the check below shows that
		// ContinueButton put it back.
		Camera.main.transform.localPosition = new Vector3(0f, 0.2f, 0f);
		Play.Do("click GameMenu ContinueButton", "wait 0.5");
		// Two interstitials: one on opening the level and one for continuing.
		Assert.Equal(2, Play.Printed("Ads: interstitial shown"));
		Assert.Equal(new Vector3(0f, 0.871f, 0f), Camera.main.transform.localPosition);
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.False(Play.Active("GameOverPanel"));
		Play.Do("click GameMenu HideContinueButton");
		Assert.False(Menu.continueButton.activeSelf);
		// A second death after the continue button was hidden still shows the game-over buttons at
		// full alpha.
		Play.Do("click FPSPlayer ApplyDamage 100");
		Assert.Equal(1f, Play.Obj("aBtnTryAgain").GetComponent<Graphic>().alpha);
	}

	[Fact]
	public void TheHudShowsAndHidesItsImagesAndButtonsAndTheAmmo ()
	{
		Play.Boot();
		Play.Do("load Scene_01");
		foreach (string o in new[] { "KnifeImage", "AxeImage", "PistoletImage", "AvtomatImage", "KarabinImage", "ItemKey", "ItemKanistra",
			"ItemKran", "EnergyImage", "KeyImage", "KanistraImage", "KranImage", "UseButton", "TakeButton" })
		{
			// Click finds a public method of that name with no parameters on one of GameMenu's
			// scripts, such as ShowKnifeImage.
			Play.Do("click GameMenu Show" + o);
			Assert.True(Play.Active(o), o);
			Play.Do("click GameMenu Hide" + o);
			Assert.False(Play.Active(o), o);
		}
		Play.Do("click GameMenu ShowWeaponControllerButtons", "click GameMenu ShowLoadingImage", "click GameMenu SetAmmo 7 30");
		Assert.True(Play.Active("ReloadButton"));
		Assert.True(Play.Active("LoadingImage"));
		// Click parses 7 and 30 as ints for SetAmmo, which shows them as "7 / 30".
		Assert.Equal("7 / 30", Play.Text("AmmoText"));
		Play.Do("click GameMenu HideWeaponControllerButtons");
		Assert.False(Play.Active("ReloadButton"));
	}

	[Fact]
	public void ASecondAPressWithinAQuarterSecondIsIgnored ()
	{
		Play.Boot();
		// Presses at 0, 0.1 and 0.3 seconds: the one at 0.1 falls within the quarter second and is
		// ignored, and aButton is still set at 0.4 seconds and clear by 0.6.
		Play.Do("load Scene_01", "click GameMenu AButton", "wait 0.1", "click GameMenu AButton", "wait 0.2", "click GameMenu AButton", "wait 0.1");
		Assert.True(Menu.aButton);
		Play.Do("wait 0.2");
		Assert.False(Menu.aButton);
	}

	[Fact]
	public void TheNextLevelGetsTheSavedWeaponsAndTheLevelEndSavesThem ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("axe", 1);
		PlayerPrefs.SetInt("pistolet", 30);
		PlayerPrefs.SetInt("cWeapon", 2);
		Play.Do("load Scene_03");
		Assert.Equal(new[] { "Knife", "Axe", "Pistolet" }, Weapons.weaponList.Select(g => g.name));
		// The 30 saved pistol bullets fill the 12-bullet clip and leave 18 in reserve.
		Assert.Equal((12, 18), (Gun(2)._bullets, Gun(2).bullets));
		// cWeapon 2 is an index into weaponList, which here is the pistol.
		Assert.True(Play.Active("Pistolet"));
		Assert.False(Play.Active("Knife"));
		Assert.Equal(1, LevelPortal.gameMode);
		Assert.True(Play.Active("AmmoPickup"));
		Gun(2).bullets = 5;
		Play.Do("enter LevelPortal");
		Assert.Equal("Comix_04", Application.loadedLevelName);
		// Leaving Scene_03 saves level 4. The pistol saves clip plus reserve, 12 + 5 = 17, the
		// unowned avtomat saves -1, the axe 1, and the weapon in hand 2.
		Assert.Equal((4, 1, 17, -1, 2), (Play.Pref("level"), Play.Pref("axe"), Play.Pref("pistolet"), Play.Pref("avtomat"), Play.Pref("cWeapon")));
	}

	[Fact]
	public void SavedAmmoWithinAClipAllGoesIntoTheClip ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("karabin", 7);
		Play.Do("load Scene_01");
		Assert.Equal((7, 0), (Gun(4)._bullets, Gun(4).bullets));
	}

	[Fact]
	public void TheLastTwoLevelsOpenComics10And11AndTheLastKeepsTheLevel ()
	{
		Play.Boot();
		Play.Do("load Scene_09", "click GameMenu BtnNextLevel");
		// Scene_09 opens Comix_10 and saves level 10, while Scene_010, the tenth level, opens
		// Comix_11 but keeps level 10.
		Assert.Equal(("Comix_10", 10), (Application.loadedLevelName, Play.Pref("level")));
		Play.Do("load Scene_010", "click GameMenu BtnNextLevel");
		Assert.Equal(("Comix_11", 10), (Application.loadedLevelName, Play.Pref("level")));
	}

	[Fact]
	public void ANewWeaponJoinsWithAFullClipInHandAndThePickupGoes ()
	{
		Play.Boot();
		Play.Do("load Scene_01", "enter Pickup_avtomat");
		Assert.Equal(new[] { "Knife", "Avtomat" }, Weapons.weaponList.Select(g => g.name));
		Assert.Equal(1, Weapons.currentWeapon);
		Assert.True(Play.Active("Avtomat"));
		Assert.False(Play.Active("Knife"));
		// A new gun arrives with its full 30-bullet clip and nothing in reserve.
		Assert.Equal((30, 0), (Gun(3)._bullets, Gun(3).bullets));
		Assert.Equal(1, Play.Printed("Sound of Pickup_avtomat"));
		Play.Do("wait 0.4");
		// The pickup is still active at 0.4 seconds and gone by 0.6.
		Assert.True(Play.Active("Pickup_avtomat"));
		Play.Do("wait 0.2");
		Assert.False(Play.Active("Pickup_avtomat"));
	}

	[Fact]
	public void AnOwnedWeaponGainsOneClipOnceAndTheAxeNoAmmo ()
	{
		Play.Boot();
		PlayerPrefs.SetInt("pistolet", 12);
		PlayerPrefs.SetInt("axe", 1);
		Play.Do("load Scene_01", "enter Pickup_pistolet", "enter Pickup_pistolet", "enter Pickup_axe");
		// The 12 saved bullets fill the clip. The first pistol pickup adds one clip of 12 to
		// reserve and the second adds none, and the owned axe neither gains ammo nor joins
		// weaponList again.
		Assert.Equal((12, 12), (Gun(2)._bullets, Gun(2).bullets));
		Assert.Equal(new[] { "Knife", "Axe", "Pistolet" }, Weapons.weaponList.Select(g => g.name));
	}

	[Fact]
	public void SmokeHurtsWhileThePlayerStaysAndHealthAtZeroIsGameOver ()
	{
		Play.Boot();
		Play.Do("load Scene_01", "stay Smoke", "wait 1");
		PlayerHealth health = Play.Obj("FPSPlayer").GetComponent<PlayerHealth>();
		// One second in the smoke took 40 health, from 100 to 60.
		Assert.Equal(60, health.health);
		Play.Do("exit Smoke", "wait 1");
		Assert.Equal(60, health.health);
		Assert.False(Play.Active("GameOverPanel"));
		Play.Do("stay Smoke", "wait 2");
		// Two more seconds take the remaining 60, and game over stops time.
		Assert.True(Play.Active("GameOverPanel"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void TheSpawnerHidesItsMarkerAndSpawnsTheEnemyOnTheFirstTouch ()
	{
		Play.Boot();
		Play.Do("load Scene_01");
		GameObject spawner = Play.Obj("Spawner");
		Assert.False(spawner.GetComponent<MeshRenderer>().enabled);
		Play.Do("enter Spawner");
		Assert.False(Play.Active("Spawner"));
		// The first touch deactivates the spawner and puts a clone of the Zombie prefab at the
		// spawner's position (5, 0, 20).
		Assert.Equal(spawner.transform.position, Play.Obj("Zombie(Clone)").transform.position);
	}

	[Fact]
	public void AnObjectTakesOneOfItsMaterials ()
	{
		Play.Boot();
		Play.Do("load Scene_01");
		GameObject wall = Play.Obj("Wall");
		// The wall's material is one of the three named materials Scenes.Level gives
		// RandomTexture.
		Assert.Contains(wall.GetComponent<Renderer>().material, wall.GetComponent<RandomTexture>().m);
	}
}
