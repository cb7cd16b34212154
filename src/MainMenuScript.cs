/*
 * Runs the main menu: it picks a random backdrop, opens sub-panels with fades, edits settings, and
 * starts or resumes play. Each handler that opens a panel stores it in currentPanel and runs
 * StartCurrentPanel. BtnX later reads currentPanel to fade back with StartMainPanel, so a panel
 * must be opened first. Slider values and cgl are edited copies until BtnX saves them to
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	public GameObject panelMain;
	public GameObject panelSettings;
	public GameObject panelShare;
	public GameObject panelMode;
    public GameObject panelShop;
	public GameObject textCGL;
	public GameObject btnContinue;
	public GameObject loadingImage;
	
	private int cgl;
	private GameObject currentPanel;
	
	public GameObject cameraSlider;
	public GameObject musicSlider;

	public List<GameObject> cameraAnim;
	public List<GameObject> stages;
	
	/// <summary>
	/// Random.Range with int bounds excludes 4, so i is 0 to 3. Index 0 is switched off first and
	/// back on only if it is drawn. Both lists need at least four entries, paired by index.
	/// </summary>
	void Awake(){
		cameraAnim[0].SetActive(false);
		int i = Random.Range(0, 4);
		cameraAnim[i].SetActive(true);
		stages[i].SetActive(true);
	}
	
	void OnEnable () {
		// Because the default is 1, a missing save also hides Continue.
		if (PlayerPrefs.GetInt("level", 1) == 1){
			btnContinue.SetActive(false);
		}
		if (Application.platform != RuntimePlatform.Android){
			GameObject.Find("mBtnExit").SetActive(false);
		}
		
        AudioListener.volume = PlayerPrefs.GetFloat("AudioVolume", 1f);
    }
	
	public void BtnContinue () {
		loadingImage.SetActive(true);
		// For example, level 3 loads Scene_03.
		Application.LoadLevel("Scene_0" + PlayerPrefs.GetInt("level", 1).ToString());
	}
	
	public void BtnNewGame () {
		currentPanel = panelMode;
		StartCoroutine("StartCurrentPanel");
    }
	
	public void BtnSettings () {
		currentPanel = panelSettings;
		StartCoroutine("StartCurrentPanel");
		// The sliders are refreshed from PlayerPrefs on every open, with 12 and 1 as defaults when
		// no value is saved.
		cameraSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat("RotateSpeed", 12f);
		musicSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat("AudioVolume", 1f);
		cgl = PlayerPrefs.GetInt("cgl", 0);
		SetCGL();
    }
	
	public void BtnShare () {
		currentPanel = panelShare;
		StartCoroutine("StartCurrentPanel");
    }
	
	/// <summary>
	/// Writes the same progress reset as TheEndScript, plus the chosen mode a.
	/// </summary>
	public void StartNewGame (int a) {
		PlayerPrefs.SetInt("mode", a);
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("cWeapon", 0);
		PlayerPrefs.SetInt("axe", -1);
		PlayerPrefs.SetInt("pistolet", -1);
		PlayerPrefs.SetInt("avtomat", -1);
		PlayerPrefs.SetInt("karabin", -1);
		loadingImage.SetActive(true);
		Application.LoadLevel("Comix_00");
	}
    
	public void BtnShop()
	{
		currentPanel = panelShop;
		StartCoroutine("StartCurrentPanel");
	}
	
	public void BtnX () {
		if (currentPanel.name == "PanelSettings"){
			PlayerPrefs.SetFloat("RotateSpeed", cameraSlider.GetComponent<Slider>().value);
			PlayerPrefs.SetFloat("AudioVolume", musicSlider.GetComponent<Slider>().value);
        	AudioListener.volume = musicSlider.GetComponent<Slider>().value;
			// Only a changed language reloads the menu scene, after updating Localization.cgl and
			// clearing LocalizationComixDB.isInit.
			if (cgl != PlayerPrefs.GetInt("cgl", 0)){
				PlayerPrefs.SetInt("cgl", cgl);
				Localization.cgl = cgl;
				loadingImage.SetActive(true);
				LocalizationComixDB.isInit = false;
				Application.LoadLevel("Scene_MainMenu");
			}
		}
		StartCoroutine("StartMainPanel");
	}
	
	public void BtnExit () {
		Application.Quit();
	}
	
	/// <summary>
	/// cgl wraps within 0 to 2, so left from 0 gives 2 and right from 2 gives 0.
	/// </summary>
	public void BtnLeft () {
		if (cgl == 0){
			cgl = 2;
		}
		else{
			cgl--;
		}
		SetCGL();
	}
	
	public void BtnRight () {
		if (cgl == 2){
			cgl = 0;
		}
		else{
			cgl++;	
		}
		SetCGL();
	}
	
	void SetCGL () {
		if (cgl == 0) textCGL.GetComponent<Text>().text = "ENGLISH";
		if (cgl == 1) textCGL.GetComponent<Text>().text = "РУССКИЙ";
		if (cgl == 2) textCGL.GetComponent<Text>().text = "DEUTSCH";
	}
	
	public void BtnF () {
		Application.OpenURL ("http://m.facebook.com/sharer.php?u=http://www.renbetorgames.com/legacy-of-dead-empire/");
	}
	
	public void BtnT () {
		Application.OpenURL ("http://twitter.com/intent/tweet?text=http://www.renbetorgames.com/legacy-of-dead-empire/");
	}
	
	public void BtnV () {
		Application.OpenURL ("http://vk.com/share.php?url=http://www.renbetorgames.com/legacy-of-dead-empire/");
	}
	
	IEnumerator StartMainPanel () {
		foreach (Graphic i in currentPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, false);
		}
		panelMain.SetActive(true);
		foreach (Graphic i in panelMain.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, false);
			i.CrossFadeAlpha(1f, 0.35f, false);
		}
		yield return new WaitForSeconds(0.35f);
		currentPanel.SetActive(false);	
	}
	
	/// <summary>
	/// Mirror of StartMainPanel. Graphics left at alpha 0 by an earlier fade-out are snapped to 0
	/// and faded to 1 over 0.35 seconds, and the hidden panel is deactivated only after that wait.
	/// </summary>
	IEnumerator StartCurrentPanel () {
		foreach (Graphic i in panelMain.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0.35f, false);
		}
		currentPanel.SetActive(true);
		foreach (Graphic i in currentPanel.GetComponentsInChildren<Graphic>())
		{
			i.CrossFadeAlpha(0f, 0f, false);
			i.CrossFadeAlpha(1f, 0.35f, false);
		}
		yield return new WaitForSeconds(0.35f);
		panelMain.SetActive(false);	
	}
	
}
