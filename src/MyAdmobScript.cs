/*
 * Shows interstitial and banner ads unless hideAds is 1; ShopScript sets that flag after a
 * purchase. The ad manager is initialised on demand.
 */
using UnityEngine;

public class MyAdmobScript : MonoBehaviour {
   
	private int bannerId1;
	
	public void Awake () {
		if (PlayerPrefs.GetInt("hideAds", 0) == 0){
			if (!UM_AdManager.Instance.IsInited){
                UM_AdManager.Instance.Init();
            }
	        UM_AdManager.Instance.StartInterstitialAd();
        }
    }

	public void ShowBanner () {
		if (PlayerPrefs.GetInt("hideAds", 0) == 0){
			if (!UM_AdManager.Instance.IsInited)
                {
                    UM_AdManager.Instance.Init();
                }
			
			bannerId1 = UM_AdManager.Instance.CreateAdBanner(TextAnchor.LowerCenter);
		}
    }
    
	public void HideBanner () {
		if (PlayerPrefs.GetInt("hideAds", 0) == 0){
			// A bannerId1 of 0 means no banner is held, so hiding twice does nothing.
			if (bannerId1 != 0)
            {
                UM_AdManager.Instance.DestroyBanner (bannerId1);
                bannerId1 = 0;
            }
        }
    }
}
