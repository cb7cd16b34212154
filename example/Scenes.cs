// The build list and its scenes, made in code as the engine would load them from its scene files:
// only the objects the scripts look up, wire or find by name or tag, with the fields wired as the
// engine's inspector would. Buttons and labels are named by their LocalizationDb key.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Program.Boot loads this scene first. It follows Scene_MainMenu and the ten levels in the
	/// build list, so its build index is 11, the comics take 12 to 23 and Scene_TheEnd takes 24.
	/// </summary>
	public const string first = "Scene_Start";

	/// <summary>Scene_MainMenu at 0, the levels at 1 to 10, then the first scene, the comics and the
	/// ending.</summary>
	public static readonly string[] buildList = new[] { "Scene_MainMenu" }
		.Concat(Enumerable.Range(1, 10).Select(i => "Scene_0" + i))
		.Append(first)
		.Concat(Enumerable.Range(0, 12).Select(i => "Comix_" + i.ToString("00")))
		.Append("Scene_TheEnd").ToArray();

	/// <summary>
	/// Engine.Settle calls this after unloading the old scene and before it sets running and
	/// refreshes the roots, so the fields wired here are in place when the scripts' Awake, OnEnable
	/// and Start run. Unmatched names build a level; the tenth level is Scene_010, because the
	/// build list puts 0 before every level number.
	/// </summary>
	public static void Build (string scene)
	{
		if (scene == first)
			Obj("StartLevel").AddComponent<StartLevelScript>();
		else if (scene == "Scene_MainMenu")
			MainMenu();
		else if (scene == "Scene_TheEnd")
			TheEnd();
		else if (scene.StartsWith("Comix_"))
			Comix(int.Parse(scene.Substring(6)));
		else
			Level();
	}

	static void MainMenu ()
	{
		GameObject canvas = Obj("Canvas");
		MainMenuScript m = Obj("MainMenu").AddComponent<MainMenuScript>();
		// Only the main panel starts shown; Panel's default makes the settings, share, mode, shop
		// and loading panels hidden.
		m.panelMain = Panel("PanelMain", canvas, true);
		Labels(m.panelMain, "mTitleMain", "mBtnNewGame", "mBtnSettings", "mBtnShare", "mBtnShop", "mBtnExit");
		// A label inside the main panel, so it shows and hides with that panel.
		m.btnContinue = Label("mBtnContinue", m.panelMain);
		m.panelSettings = Panel("PanelSettings", canvas);
		Labels(m.panelSettings, "mTitleSettings", "mTextCamera", "mTextMusic", "mTextGL");
		m.cameraSlider = Slider("CameraSlider", m.panelSettings);
		m.musicSlider = Slider("MusicSlider", m.panelSettings);
		// A bare Text without Localization, so its text starts empty rather than as a key.
		m.textCGL = Obj("TextCGL", m.panelSettings);
		m.textCGL.AddComponent<Text>();
		m.panelShare = Panel("PanelShare", canvas);
		Labels(m.panelShare, "mTitleShare");
		m.panelMode = Panel("PanelMode", canvas);
		Labels(m.panelMode, "mTitleMode", "mBtnHard", "mBtnNormal", "mBtnEasy");
		m.panelShop = Shop(canvas);
		m.loadingImage = Loading(canvas);
		m.cameraAnim = new List<GameObject>();
		m.stages = new List<GameObject>();
		// All eight are roots: only CameraAnim0 starts active, and every stage starts hidden.
		for (int i = 0; i < 4; i++)
		{
			m.cameraAnim.Add(Obj("CameraAnim" + i, null, i == 0));
			m.stages.Add(Obj("Stage" + i, null, false));
		}
	}

	static void Level ()
	{
		GameObject player = Obj("FPSPlayer");
		// Program's enter, stay and exit commands find the player by this tag and send this
		// Collider with the trigger message.
		player.tag = "Player";
		player.AddComponent<Collider>();
		GameObject camera = Obj("Main Camera", player);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// The eye height the game-over test expects ContinueButton to restore.
		camera.transform.localPosition = new Vector3(0f, 0.871f, 0f);
		WeaponChange weapons = player.AddComponent<WeaponChange>();
		// In WeaponChange's slot order. Only the knife starts active, and the guns get clips of
		// 12, 30 and 10 bullets.
		weapons.AllWeaponList = new List<GameObject> {
			Obj("Knife", camera), Obj("Axe", camera, false), Gun("Pistolet", 12, camera), Gun("Avtomat", 30, camera), Gun("Karabin", 10, camera) };
		// The same object as slot 0, so SetWeapon's test w == weaponList[i] shows the knife.
		weapons.weaponList = new List<GameObject> { weapons.AllWeaponList[0] };
		player.AddComponent<FPSController>();
		player.AddComponent<PlayerHealth>();

		GameObject canvas = Obj("Canvas");
		GameObject menu = Obj("GameMenu");
		menu.AddComponent<MyAdmobScript>();
		GameMenu g = menu.AddComponent<GameMenu>();
		// Only the knife image starts shown; the other HUD images, items and buttons start hidden.
		g.knifeImage = Panel("KnifeImage", canvas, true);
		g.axeImage = Panel("AxeImage", canvas);
		g.pistoletImage = Panel("PistoletImage", canvas);
		g.avtomatImage = Panel("AvtomatImage", canvas);
		g.karabinImage = Panel("KarabinImage", canvas);
		g.itemKey = Panel("ItemKey", canvas);
		g.itemKanistra = Panel("ItemKanistra", canvas);
		g.itemKran = Panel("ItemKran", canvas);
		g.energyImage = Panel("EnergyImage", canvas);
		g.keyImage = Panel("KeyImage", canvas);
		g.kanistraImage = Panel("KanistraImage", canvas);
		g.kranImage = Panel("KranImage", canvas);
		g.useButton = Panel("UseButton", canvas);
		g.takeButton = Panel("TakeButton", canvas);
		g.reloadButton = Panel("ReloadButton", canvas);
		g.ammoText = Obj("AmmoText", canvas);
		g.ammoText.AddComponent<Text>();
		g.pausePanel = Panel("PausePanel", canvas);
		Labels(g.pausePanel, "aTitlePause", "aBtnResume", "aBtnRestart", "aBtnSettings", "aBtnExit");
		g.settingsPanel = Panel("SettingsPanel", canvas);
		Labels(g.settingsPanel, "mTitleSettings", "mTextCamera", "mTextMusic");
		g.cameraSlider = Slider("CameraSlider", g.settingsPanel);
		g.musicSlider = Slider("MusicSlider", g.settingsPanel);
		g.shopPanel = Shop(canvas);
		g.gameOverPanel = Panel("GameOverPanel", canvas);
		Labels(g.gameOverPanel, "aTitleGameOver", "aBtnTryAgain", "aBtnExitToMenu");
		g.continueButton = Label("aBtnContinue", g.gameOverPanel);
		g.loadingImage = Loading(canvas);

		Obj("LevelPortal").AddComponent<LevelPortal>();
		// One pickup per WeaponPickup.MyEnum value, named from the value's text, so avtomat gives
		// Pickup_avtomat.
		foreach (WeaponPickup.MyEnum w in Enum.GetValues<WeaponPickup.MyEnum>())
		{
			GameObject pickup = Obj("Pickup_" + w);
			pickup.AddComponent<WeaponPickup>().weaponName = w;
			pickup.AddComponent<AudioSource>();
		}
		Obj("AmmoPickup").tag = "ammo";
		Obj("Smoke").AddComponent<SmokeDamage>();
		GameObject spawner = Obj("Spawner");
		spawner.transform.localPosition = new Vector3(5f, 0f, 20f);
		spawner.AddComponent<MeshRenderer>();
		GameObject zombie = new GameObject("Zombie");
		// Taken out of Engine.objects, so Roots and the live-script scan skip the prefab: it is
		// not shown, started or unloaded with the scene. The spawned copy is what appears as
		// Zombie(Clone).
		Engine.objects.Remove(zombie);
		spawner.AddComponent<SpawnerScript>().enemyPrefab = zombie;
		GameObject wall = Obj("Wall");
		wall.AddComponent<MeshRenderer>();
		// Three materials, told apart only by name, for RandomTexture to choose from.
		wall.AddComponent<RandomTexture>().m = new[] { "Bricks", "Concrete", "Plaster" }.Select(n => new Material { name = n }).ToList();
	}

	/// <summary>
	/// Build passes the number after the six letters of "Comix_", so Comix_04 gives n = 4.
	/// </summary>
	static void Comix (int n)
	{
		GameObject canvas = Obj("Canvas");
		Panel("c", canvas, true);
		GameObject text = Obj("ComixText", canvas);
		text.transform.localPosition = new Vector3(0f, 120f, 0f);
		((RectTransform)text.transform).sizeDelta = new Vector2(400f, 60f);
		text.AddComponent<Text>();
		LocalizationComix comix = text.AddComponent<LocalizationComix>();
		comix.a = n;
		// Alternates with parity: comic 4 gives 1 + 0 = 1, and comic 5 gives 1 + 1 = 2.
		comix.aColor = 1 + n % 2;
	}

	static void TheEnd ()
	{
		GameObject canvas = Obj("Canvas");
		TheEndScript end = Obj("TheEnd").AddComponent<TheEndScript>();
		Labels(canvas, "mTextTheEnd", "mBtnMoreGames", "aBtnExit");
		end.loadingImage = Loading(canvas);
	}

	/// <summary>
	/// The main menu and the level each build this shop. ShopScript sits on the panel, and each of
	/// its two wired buttons holds a shown label and a second, hidden one.
	/// </summary>
	static GameObject Shop (GameObject parent)
	{
		GameObject panel = Panel("PanelShop", parent);
		ShopScript shop = panel.AddComponent<ShopScript>();
		Labels(panel, "mTitleShop");
		shop.btnNoAds = Panel("BtnNoAds", panel, true);
		shop.btnNoAds.AddComponent<Button>();
		shop.mTextNoAds = Label("mTextNoAds", shop.btnNoAds);
		shop.mTextNoAds1 = Label("mTextNoAds1", shop.btnNoAds, false);
		shop.btnBullets = Panel("BtnBullets", panel, true);
		shop.btnBullets.AddComponent<Button>();
		shop.mTextBullets = Label("mTextBullets", shop.btnBullets);
		shop.mTextBullets1 = Label("mTextBullets1", shop.btnBullets, false);
		Labels(Panel("BtnCandy", panel, true), "mTextCandy");
		return panel;
	}

	static GameObject Loading (GameObject parent)
	{
		GameObject image = Panel("LoadingImage", parent);
		Labels(image, "mTextLoading");
		return image;
	}

	static GameObject Gun (string name, int clip, GameObject parent)
	{
		GameObject gun = Obj(name, parent, false);
		gun.AddComponent<WeaponController>().bulletsClip = clip;
		return gun;
	}

	static GameObject Slider (string name, GameObject parent)
	{
		GameObject slider = Obj(name, parent);
		slider.AddComponent<Slider>();
		return slider;
	}

	/// <summary>An object with an Image; panels start hidden.</summary>
	static GameObject Panel (string name, GameObject parent, bool active = false)
	{
		GameObject panel = Obj(name, parent, active);
		panel.AddComponent<Image>();
		return panel;
	}

	static void Labels (GameObject parent, params string[] keys)
	{
		foreach (string key in keys)
			Label(key, parent);
	}

	/// <summary>
	/// Named by its key, with its Text starting as that same key beside a Localization component;
	/// labels start shown, unlike panels.
	/// </summary>
	static GameObject Label (string key, GameObject parent, bool active = true)
	{
		GameObject label = Obj(key, parent, active);
		label.AddComponent<Text>().text = key;
		label.AddComponent<Localization>();
		return label;
	}

	/// <summary>
	/// A null parent makes a root, which Engine.Roots lists and Unload destroys.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.SetActive(active);
		return g;
	}
}
