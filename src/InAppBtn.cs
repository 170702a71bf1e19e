/*
 * Starts a store purchase for a product id and, while enabled, listens for OpenIAB's results. A
 * success stores RemoveAd = 1 for any product, and a failure is only logged. Subscribing in
 * OnEnable and unsubscribing in OnDisable keep a disabled or destroyed object from getting
 * callbacks.
 */
using UnityEngine;

public class InAppBtn : MonoBehaviour {

	void OnEnable()
	{
		OpenIAB.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIAB.purchaseFailedEvent += purchaseFailedEvent;
	}

	void OnDisable()
	{
		OpenIAB.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIAB.purchaseFailedEvent -= purchaseFailedEvent;
	}

	public void PurchaseCall(string sku)
	{
		OpenIAB.purchaseProduct (sku);
	}

	void purchaseSucceededEvent(string sku)
	{
		PlayerPrefs.SetInt ("RemoveAd", 1);
	}

	void purchaseFailedEvent(string error)
	{
		Debug.Log ("purchaseFailedEvent: " + error);
	}
}
