/*
 * Drives the in-game HUD and the pause, settings, shop and game-over panels, using UI objects
 * assigned in the Inspector. Panel changes run as coroutines started by name. Each coroutine
 * cross-fades the active Graphics under a panel with CrossFadeAlpha set to ignore time scale, so
 * the fades still play while Time.timeScale is 0. Pausing and game over freeze time and mute the
 * AudioListener. Resume, continue, restart and exit set the time scale back to 1, and resume and
 * continue restore the volume from the "AudioVolume" preference. The settings panel reads and
 * writes "RotateSpeed" and "AudioVolume" in PlayerPrefs, and the HUD methods only toggle single
 * objects or set the ammo text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
	public GameObject 	itemKey;
	public GameObject 	itemKanistra;
	public GameObject 	itemKran;
	public GameObject 	knifeImage;
	public GameObject 	axeImage;
	public GameObject 	pistoletImage;
	public GameObject 	avtomatImage;
	public GameObject 	karabinImage;
	public GameObject 	ammoText;
	public GameObject 	useButton;
	public GameObject 	takeButton;
	public GameObject 	energyImage;
	public GameObject 	keyImage;
	public GameObject 	kanistraImage;
	public GameObject 	kranImage;
	public GameObject   reloadButton;
	public GameObject   loadingImage;

	public GameObject   pausePanel;
	public GameObject   settingsPanel;
	public GameObject 	shopPanel;
	public GameObject   cameraSlider;
	public GameObject   musicSlider;

	public GameObject   gameOverPanel;
	public GameObject   continueButton;

	/// <summary>
	/// Set for 0.25 scaled seconds after AButton is called; while it is set, further AButton calls
	/// do nothing.
	/// </summary>
	[HideInInspector] public bool aButton = false;

	public void ShowPausePanel()
	{
		// Muting here lasts until ResumeGame or ContinueButton reads the volume back from
		// PlayerPrefs; the freeze itself happens inside the coroutine.
		FindObjectOfType<MyAdmobScript>().ShowBanner();
		// Coroutines in this class are started by their method name as a string, so renaming any
		// Start… coroutine without changing its string stops it from running, and the compiler
		// does not catch it.
		StartCoroutine("StartShowPausePanel");
		AudioListener.volume = 0f;
	}

	public void ResumeGame()
	{		
		// Time is unfrozen before the hide coroutine starts, so its 0.35 s WaitForSeconds lasts
		// 0.35 real seconds.
		Time.timeScale = 1f;
		FindObjectOfType<MyAdmobScript>().HideBanner();
		StartCoroutine("StartHidePausePanel");
		// Restores the saved volume, default 1. This also applies any change made on the settings
		// panel, because HideSettingsPanel only stores the value.
		AudioListener.volume = PlayerPrefs.GetFloat("AudioVolume", 1f);
	}

	public void RestartGame()
	{
		// Time.timeScale survives a scene load, so it is reset here; otherwise the reloaded level
		// would start frozen.
		Time.timeScale = 1f;
		FindObjectOfType<MyAdmobScript>().HideBanner();
		ShowLoadingImage();
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void ShowSettingsPanel()
	{
		StartCoroutine("StartShowSettingsPanel");
		// Sliders are refilled from the stored values on every open, default 12 for rotation and 1
		// for volume.
		cameraSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat("RotateSpeed", 12f);
		musicSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat("AudioVolume", 1f);
	}

	public void HideSettingsPanel()
	{
		// The new rotation speed goes to the live FPSController on every platform except the
		// Windows editor; the preference is written in either case.
		if(Application.platform != RuntimePlatform.WindowsEditor)
			FindObjectOfType<FPSController>().rotateSpeed = cameraSlider.GetComponent<Slider>().value;
		PlayerPrefs.SetFloat("RotateSpeed", cameraSlider.GetComponent<Slider>().value);
		// Volume is only stored here; the AudioListener stays muted while the game is paused.
		PlayerPrefs.SetFloat("AudioVolume", musicSlider.GetComponent<Slider>().value);
		StartCoroutine("StartHideSettingsPanel");
	}

	public void ShowShopPanel()
	{
		StartCoroutine("StartShowShopPanel");
	}

	public void HideShopPanel()
	{
		StartCoroutine("StartHideShopPanel");
	}

	public void ContinueButton()
	{
		// Starts an interstitial through the UM_AdManager singleton, then resumes at once; nothing
		// here waits for the ad to close.
		SA_Singleton<UM_AdManager>.Instance.StartInterstitialAd();

		// Sets the main camera to a fixed local offset of 0.871 on Y, replacing the position it
		// had when the game ended.
		Camera.main.transform.localPosition = new Vector3(0f, 0.871f, 0f);
		AudioListener.volume = PlayerPrefs.GetFloat("AudioVolume", 1f);

		Time.timeScale = 1f;
		StartCoroutine("StartHideGameOverPanel");
	}

	public void ExitGame()
	{		
		Time.timeScale = 1f;
		FindObjectOfType<MyAdmobScript>().HideBanner();
		ShowLoadingImage();
		Application.LoadLevel("Scene_MainMenu");
	}

	public void ShowUseButton()
	{
		useButton.SetActive (true);
	}

	public void HideUseButton()
	{
		useButton.SetActive (false);
	}

	public void ShowTakeButton()
	{
		takeButton.SetActive (true);
	}

	public void HideTakeButton()
	{
		takeButton.SetActive (false);
	}

	public void ShowKnifeImage()
	{
				knifeImage.SetActive (true);
	}

	public void HideKnifeImage()
	{
				knifeImage.SetActive (false);
	}

	public void ShowAxeImage()
	{
				axeImage.SetActive (true);
	}

	public void HideAxeImage()
	{
				axeImage.SetActive (false);
	}

	public void ShowPistoletImage()
	{
				pistoletImage.SetActive (true);
	}

	public void HidePistoletImage()
	{
				pistoletImage.SetActive (false);
	}

	public void ShowAvtomatImage()
	{
				avtomatImage.SetActive (true);
	}

	public void HideAvtomatImage()
	{
				avtomatImage.SetActive (false);
	}

	public void ShowKarabinImage()
	{
				karabinImage.SetActive (true);
	}

	public void HideKarabinImage()
	{
				karabinImage.SetActive (false);
	}

	public void ShowGameOver()
	{
		// Freezes and mutes at once; the panel still fades in because CrossFadeAlpha is told to
		// ignore time scale.
		AudioListener.volume = 0f;
		Time.timeScale = 0f;
		gameOverPanel.SetActive(true);
		foreach (Graphic i in gameOverPanel.GetComponentsInChildren<Graphic>())
		{
			// Alpha snaps to 0 with zero duration first, so the 0.35 s fade always starts from
			// invisible, even after an earlier fade-out.
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
	}

	public void HideContinueButton()
	{
		continueButton.SetActive(false);
	}

	public void ShowEnergyImage()
	{
		energyImage.SetActive (true);
	}

	public void HideEnergyImage()
	{
		energyImage.SetActive (false);
	}

	public void ShowKeyImage()
	{
		keyImage.SetActive (true);
	}

	public void HideKeyImage()
	{
		keyImage.SetActive (false);
	}

	public void ShowKranImage()
	{
		kranImage.SetActive (true);
	}

	public void HideKranImage()
	{
		kranImage.SetActive (false);
	}

	public void ShowItemKey()
	{
		itemKey.SetActive (true);
	}

	public void HideItemKey()
	{
		itemKey.SetActive (false);
	}

	public void ShowItemKanistra()
	{
		itemKanistra.SetActive (true);
	}

	public void HideItemKanistra()
	{
		itemKanistra.SetActive (false);
	}

	public void ShowItemKran()
	{
		itemKran.SetActive (true);
	}

	public void HideItemKran()
	{
		itemKran.SetActive (false);
	}

	public void ShowKanistraImage()
	{
		kanistraImage.SetActive (true);
	}

	public void HideKanistraImage()
	{
		kanistraImage.SetActive (false);
	}

	public void ShowLoadingImage()
	{
		loadingImage.SetActive (true);
	}

	public void AButton()
	{
		// Debounce: a second press within 0.25 scaled seconds is dropped.
		if (!aButton)
		{
						StartCoroutine ("StartAButton");
				}
	}

	IEnumerator StartAButton()
	{
		aButton = true;
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the flag stays set.
		yield return new WaitForSeconds (0.25f);
				aButton = false;
	}

	public void SetAmmo(int a1, int a2)
	{
		// Example: SetAmmo(7, 21) shows "7 / 21".
		ammoText.GetComponent<Text> ().text = a1.ToString() + " / " + a2.ToString();
	}

	public void ShowWeaponControllerButtons()
	{
		// Only the reload button is toggled by this pair.
		reloadButton.SetActive(true);
	}

	public void HideWeaponControllerButtons()
	{
		reloadButton.SetActive (false);
	}

	IEnumerator StartShowPausePanel()
	{
		pausePanel.SetActive(true);
		Time.timeScale = 0f;
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
		// WaitForSeconds never completes while timeScale is 0, so the game runs at a thousandth of
		// normal speed for the length of the fade.
		Time.timeScale = 0.001f;		
		// Time.timeScale is read after it was set, so the wait is 0.35 × 0.001 = 0.00035 scaled
		// seconds, which is about 0.35 real seconds at that speed.
		yield return new WaitForSeconds(0.35f*Time.timeScale);
		Time.timeScale = 0f;
	}

	IEnumerator StartHidePausePanel()
	{
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		// Takes 0.35 real seconds only because ResumeGame set timeScale to 1 before starting this
		// coroutine.
		yield return new WaitForSeconds(0.35f);
		pausePanel.SetActive(false);
	}

	IEnumerator StartShowSettingsPanel()
	{
		// The pause panel fades out while the settings panel fades in; the pause panel is switched
		// off only after the wait, so the two fades overlap.
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		settingsPanel.SetActive(true);
		foreach (Graphic i in settingsPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
		Time.timeScale = 0.001f;		
		yield return new WaitForSeconds(0.35f*Time.timeScale);
		Time.timeScale = 0f;
		pausePanel.SetActive(false);
	}

	IEnumerator StartHideSettingsPanel()
	{
		foreach (Graphic i in settingsPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		// The pause panel is re-enabled before its fade-in, because an inactive panel's Graphics
		// are not returned by GetComponentsInChildren.
		pausePanel.SetActive(true);
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
		Time.timeScale = 0.001f;		
		yield return new WaitForSeconds(0.35f*Time.timeScale);
		Time.timeScale = 0f;
		settingsPanel.SetActive(false);
	}

	IEnumerator StartShowShopPanel()
	{
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		// Same cross-fade pattern as the settings panel, with the shop in its place.
		shopPanel.SetActive(true);
		foreach (Graphic i in shopPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
		Time.timeScale = 0.001f;		
		yield return new WaitForSeconds(0.35f*Time.timeScale);
		Time.timeScale = 0f;
		pausePanel.SetActive(false);
	}

	IEnumerator StartHideShopPanel()
	{
		foreach (Graphic i in shopPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		pausePanel.SetActive(true);
		foreach (Graphic i in pausePanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, true);
			i.CrossFadeAlpha(1f, 0.35f, true);
		}
		Time.timeScale = 0.001f;		
		yield return new WaitForSeconds(0.35f*Time.timeScale);
		Time.timeScale = 0f;
		shopPanel.SetActive(false);
	}

	IEnumerator StartHideGameOverPanel()
	{
		foreach (Graphic i in gameOverPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, true);
		}

		// Runs at normal speed because ContinueButton set timeScale to 1 first.
		yield return new WaitForSeconds(0.35f);
		gameOverPanel.SetActive(false);
	}

	public void BtnNextLevel()
	{
		// Uses the first LevelPortal in the scene to save progress and load the next scene.
		FindObjectOfType<LevelPortal>().LevelDone();
	}

}
