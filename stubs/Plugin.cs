// Stand-in for the ads and in-app store plugin: no ad is shown and nothing is sold. The ads print
// what they would show or remove. The store answers unpaid; only a test's own call to
// AnswerPaidForTest makes it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : class, new()
{
	internal static T instance;

	public static T Instance => instance ??= new T();
}

public class UM_AdManager : SA_Singleton<UM_AdManager>
{
	int lastBannerId;

	public bool IsInited { get; private set; }

	public void Init ()
	{
		IsInited = true;
		Debug.Log("Ads: init");
	}

	public void StartInterstitialAd () => Debug.Log("Ads: interstitial shown");

	public int CreateAdBanner (TextAnchor anchor)
	{
		lastBannerId++;
		Debug.Log("Ads: banner " + lastBannerId + " shown at " + anchor);
		return lastBannerId;
	}

	public void DestroyBanner (int id) => Debug.Log("Ads: banner " + id + " removed");
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
}

public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager>
{
	public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction;

	readonly List<string> purchased = new List<string>();
	bool answersPaid;

	/// <summary>For tests only: no start, setting or command calls it.</summary>
	public void AnswerPaidForTest () => answersPaid = true;

	public void Init () { }

	public bool IsProductPurchased (string id) => purchased.Contains(id);

	public void Purchase (string id)
	{
		Debug.Log("Store: " + id + " purchase " + (answersPaid ? "paid" : "not paid"));
		if (answersPaid)
			purchased.Add(id);
		OnPurchaseFlowFinishedAction?.Invoke(new UM_PurchaseResult { isSuccess = answersPaid, product = new UM_InAppProduct { id = id } });
	}
}
