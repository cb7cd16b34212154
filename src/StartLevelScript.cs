/*
 * On first launch, picks a language index from the system language (0 by default, 1 Russian or
 * Ukrainian, 2 German) and saves it, then loads the main menu.
 */
using UnityEngine;

public class StartLevelScript : MonoBehaviour {
	
	public void OnEnable() {
		int cgl = 0;
		// A missing key returns -1, so detection runs once; later launches keep the stored choice.
		if(PlayerPrefs.GetInt("cgl",-1) == -1) {
		
			//russian
			if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian) {
				cgl = 1;
			}
		
			//german
			if(Application.systemLanguage == SystemLanguage.German) {
				cgl = 2;
			}
		
			PlayerPrefs.SetInt("cgl",cgl);
			Localization.cgl=cgl;
			LocalizationComixDB.isInit=false;
		}
	
		Application.LoadLevel("Scene_MainMenu");
	}
}
