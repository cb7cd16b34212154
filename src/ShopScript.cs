/*
 * Runs the shop panel's purchases through UM_InAppPurchaseManager and records owned items in
 * PlayerPrefs. OnEnable subscribes to the purchase-finished event and OnDisable unsubscribes, so
 * results arrive only while the panel is enabled. Each successful result updates the flags and
 * reruns CheckDonate to lock bought buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScript : MonoBehaviour {

    public GameObject btnNoAds;
    public GameObject btnBullets;
	public GameObject mTextNoAds;
	public GameObject mTextNoAds1;
	public GameObject mTextBullets;
	public GameObject mTextBullets1;
	
	private string noAdsId = "noAds";
    private string bulletsId = "bullets";
    private string candyId = "candy";
	
    void OnEnable()
    {
        UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
        SA_Singleton<UM_InAppPurchaseManager>.Instance.Init();
        CheckDonate();
    }
    
	/// <summary>
	/// Only ever locks buttons; a flag of 0 leaves the button as it is.
	/// </summary>
	void CheckDonate()
    {
        if (PlayerPrefs.GetInt("hideAds", 0) == 1)
        {
            btnNoAds.GetComponent<Button>().interactable = false;
            mTextNoAds.SetActive(false);
            mTextNoAds1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("bullets", 0) == 1)
        {
            btnBullets.GetComponent<Button>().interactable = false;
            mTextBullets.SetActive(false);
            mTextBullets1.SetActive(true);
        }
	}
    
	public void BtnNoAds()
    {
        if (SA_Singleton<UM_InAppPurchaseManager>.Instance.IsProductPurchased(noAdsId))
        {
            //nothing
        }
        else
        {
            SA_Singleton<UM_InAppPurchaseManager>.Instance.Purchase(noAdsId);
        }
    }

	public void BtnBullets()
    {
        if (SA_Singleton<UM_InAppPurchaseManager>.Instance.IsProductPurchased(bulletsId))
        {
            //nothing
        }
        else
        {
            SA_Singleton<UM_InAppPurchaseManager>.Instance.Purchase(bulletsId);
        }
    }
	
	/// <summary>
	/// Candy is never checked or flagged, so it can be bought repeatedly, and its success is only
	/// logged.
	/// </summary>
	public void BtnCandy()
    {
		SA_Singleton<UM_InAppPurchaseManager>.Instance.Purchase(candyId);
    }
	
	void OnPurchaseFlowFinishedAction (UM_PurchaseResult obj)
    {
        // Failed flows are ignored. A noAds success sets hideAds, which MyAdmobScript reads to
        // stop showing ads.
        if(obj.isSuccess){
            if (obj.product.id == noAdsId)
            {
                PlayerPrefs.SetInt("hideAds", 1);
            }
            if (obj.product.id == bulletsId)
            {
                PlayerPrefs.SetInt("bullets", 1);
            }
            Debug.Log(obj.product.id);
            CheckDonate();
        }
    }
    
    void OnDisable()
    {
        UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
	}
}
