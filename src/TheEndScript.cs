/*
 * End screen. On Start it resets saved progress to a fresh game's values. Its buttons return to
 * the menu scene or open a store page chosen by platform.
 */
using UnityEngine;

public class TheEndScript : MonoBehaviour {
	
	public GameObject loadingImage;
	
	void Start () {
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("cWeapon", 0);
		PlayerPrefs.SetInt("axe", -1);
		PlayerPrefs.SetInt("pistolet", -1);
		PlayerPrefs.SetInt("avtomat", -1);
		PlayerPrefs.SetInt("karabin", -1);
	}
	
	public void BtnExit () {
		loadingImage.SetActive(true);
		Application.LoadLevel("Scene_MainMenu");
	}
	
	public void BtnMoreGames () {
		if (Application.platform == RuntimePlatform.Android){
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Renbetor+Games");
		}
		else{
			Application.OpenURL ("https://itunes.apple.com/us/artist/elrirex-lanrira/id880552747");
		}
	}
}
